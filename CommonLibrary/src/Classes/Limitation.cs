using System;
using System.ComponentModel;
using System.Drawing;
using CommonLibrary.BaseClasses;

namespace CommonLibrary.Classes
{
    /// <summary>
    /// The trial: ld days from the first run, or lf wiped files, whichever runs out first. A
    /// registered program is not limited.
    /// </summary>
    public class Limitation : BaseSettings<Limitation>
    {
        public int ld { get { return 30; } }
        public int lf { get { return 50; } }

        /// <summary>
        /// Ticks of the first run's date.
        /// </summary>
        [DefaultValue(0L)]
        public long FirstRun { get; set; }

        [DefaultValue(0)]
        public int ProcessedFiles { get; set; }

        public Limitation()
            : base("")
        { }

        public static Limitation GetInstance()
        {
            Limitation limitation = GetSettings();
            if (limitation.FirstRun == 0)
            {
                limitation.FirstRun = DateTime.Today.Ticks;
                limitation.Save();
            }
            return limitation;
        }

        public int GetLastDay()
        {
            int used = (int)(DateTime.Today - new DateTime(FirstRun)).TotalDays;
            return Math.Max(0, Math.Min(ld, ld - used));
        }

        public int GetLastFilesToProcessing()
        {
            return Math.Max(0, lf - ProcessedFiles);
        }

        public string GetLimitationFull()
        {
            return string.Format(Language.Translate("The trial version works for {0} days and wipes up to {1} files."), ld, lf);
        }

        public string GetLimitationStatus()
        {
            return string.Format(Language.Translate("The trial period: left {0} days or {1} files"), GetLastDay(), GetLastFilesToProcessing());
        }

        public bool IsExpired()
        {
            return !RSA.isRegistered && (GetLastDay() == 0 || GetLastFilesToProcessing() == 0);
        }

        /// <summary>
        /// Called once after each wiped file: counts it and says whether the trial is now over,
        /// that is whether no more than minimumLeft files are left or the days have run out.
        /// </summary>
        public bool TrialExpired(Icon icon, int minimumLeft)
        {
            if (RSA.isRegistered)
            {
                return false;
            }
            ProcessedFiles++;
            Save();
            return IsExpired() || GetLastFilesToProcessing() <= minimumLeft;
        }
    }
}
