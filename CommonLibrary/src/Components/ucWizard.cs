/*
 * Lays out a wizard: a header splash at the top, the ucWizardControl bar at the bottom, a bottom
 * text label above that bar, and a content panel filling the rest. The panel shows one step at a
 * time. Steps are registered by their type through AddStep, and the first one added is shown at
 * once. Next and Back follow the current step's NextStep or BackStep type through Steps. The
 * current step's OnBeforeStepChange must return true before OnAfterStepChange is called and
 * ChangeStep swaps the content. Disabled steps are passed over by continuing in the same
 * direction, and most properties simply forward to the splash or the bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommonLibrary.Components.Wizard;
using CommonLibrary.Components.Steps;

namespace CommonLibrary.Components
{
    public class ucWizard : Control
    {
        #region Properties

        /// <summary> Active Steps</summary>
        public Dictionary<Type, ucStep> Steps { get; set; }
        /// <summary>
        /// Records the direction of the latest Next or Back. ChangeStep reads it to keep moving the
        /// same way past a disabled step.
        /// </summary>
        public bool IsNextStep { get; set; }

        public string StepTitle { get { return wizardSplash.Title; } set { wizardSplash.Title = value; } }
        public string StepTitleDescription { get { return wizardSplash.TitleDescription; } set { wizardSplash.TitleDescription = value; } }
        public string StepBottomText { get { return wizardBottomTextLabel.Text; } set { wizardBottomTextLabel.Text = value; } }

        private Label wizardBottomTextLabel { get; set; }
        private Panel wizardControlArea { get; set; }
        private ucWizardHorizontalSplash wizardSplash { get; set; }
        public  ucWizardControl wizardControl;


        public Image StepIcon { get { return wizardSplash.StepIcon; } set { wizardSplash.StepIcon = value; } }
        public Point StepIconPosition { get { return wizardSplash.StepIconPosition; } set { wizardSplash.StepIconPosition = value; } }
        public Color StepHeadColor { get { return wizardSplash.BackgroundColor; } set { wizardSplash.BackgroundColor = value; } }
        public Image StepHeadBackgroundImage { get { return wizardSplash._BackgroundImage; } set { wizardSplash._BackgroundImage = value; } }
        public Color StepHeadTextColor { get { return wizardSplash.TextColor; } set { wizardSplash.TextColor = value; } }
        public Color StepHeaderBorderColor { get { return wizardSplash.BorderBottomColor; } set { wizardSplash.BorderBottomColor = value; } }

        public Color StepControlsBorderColorLight { get { return wizardControl.borderTopColorLight; } set { wizardControl.borderTopColorLight = value; } }
        public Color StepControlsBorderColorDark  { get { return wizardControl.borderTopColorDark;  } set { wizardControl.borderTopColorDark = value;  } }

        /// <summary>
        /// Besides the panel, the color is copied to the bottom label and to the bar's triangle
        /// color, so the Next triangle blends with the step area.
        /// </summary>
        public Color StepBackground { get { return wizardControlArea.BackColor; } set { wizardControlArea.BackColor = value; if (wizardBottomTextLabel != null) wizardBottomTextLabel.BackColor = wizardControlArea.BackColor; if (wizardControl != null)wizardControl.triangleBg = wizardControlArea.BackColor; } }
        public Image StepControlBackgroundImage { get { return wizardControl._BackgroundImage; } set { wizardControl._BackgroundImage = value; } }
        public Color HomeLinkColor { get { return wizardControl.lnkColor; } set{ wizardControl.lnkColor = value;} }
        #endregion


        public ucWizard()
        {
            this.Dock = DockStyle.Fill;
            this.TabStop = false;
            wizardControl = new ucWizardControl();
            wizardControl.btnBack.Click += new EventHandler(btnBack_Click);
            wizardControl.btnNext.Click += new EventHandler(btnNext_Click);
            wizardControl.Dock = DockStyle.Bottom;
            this.Controls.Add(wizardControl);
            wizardSplash = new ucWizardHorizontalSplash();
            wizardSplash.Dock = DockStyle.Top;
            this.Controls.Add(wizardSplash);
            wizardBottomTextLabel = new Label();
            wizardBottomTextLabel.BackColor = Color.Transparent;
            wizardBottomTextLabel.Padding = new Padding(10, 0, 10, 5);
            wizardBottomTextLabel.Dock = DockStyle.Bottom;
            wizardBottomTextLabel.AutoSize = false;
            this.Controls.Add(wizardBottomTextLabel);
            wizardControlArea = new Panel();
            wizardControlArea.Dock = DockStyle.Fill;
            wizardControlArea.ControlAdded += new ControlEventHandler(wizardControlArea_ControlAdded);
            this.Controls.Add(wizardControlArea);
            this.ParentChanged += new EventHandler(ucWizard_ParentChanged);
        }

        private void ucWizard_ParentChanged(object sender, EventArgs e)
        {
            Form form = this.FindForm();
            if (form != null)
            {
                // Once the wizard sits on a form, Escape triggers the Close button. If the new
                // parent is not yet on a form, nothing is set.
                form.CancelButton = wizardControl.btnClose;
            }
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            Next();
        }

        private void btnBack_Click(object sender, EventArgs e)
        {
            Back();
        }

        /// <summary> Next Step </summary>
        public void Next()
        {
            IsNextStep = true;
            if (wizardControlArea.Controls.Count > 0)
            {
                // ChangeStep keeps a single step in the panel, so the current step is read as
                // Controls[0].
                Control currentStepControl = wizardControlArea.Controls[0];
                ucStep step = currentStepControl as ucStep;
                if (step != null)
                {
                    // Next does nothing when the target type is null or was never registered.
                    if (step.NextStep != null && this.Steps.ContainsKey(step.NextStep))
                    {
                        if (step.OnBeforeStepChange(IsNextStep) == true)
                        {
                            ucStep newStep = this.Steps[step.NextStep];
                            // The back link is filled only when it is empty, so a step reached by
                            // several routes keeps its first predecessor. For example, going A to
                            // C first makes C's Back return to A even after C is later reached
                            // from B.
                            if (newStep.BackStep == null)
                            {
                                newStep.BackStep = step.GetType();
                            }
                            // The leaving step is notified before the swap, while it is still
                            // shown.
                            step.OnAfterStepChange(IsNextStep);
                            ChangeStep(newStep);
                        }
                    }
                }
            }
        }

        /// <summary> Prev Step </summary>
        public void Back()
        {
            IsNextStep = false;
            if (wizardControlArea.Controls.Count > 0)
            {
                Control currentStepControl = wizardControlArea.Controls[0];
                ucStep step = currentStepControl as ucStep;
                if (step != null)
                {
                    // Unlike Next, Back never writes a link on the target step.
                    if (step.BackStep != null && this.Steps.ContainsKey(step.BackStep))
                    {
                        if (step.OnBeforeStepChange(IsNextStep) == true)
                        {
                            step.OnAfterStepChange(IsNextStep);
                            ChangeStep(this.Steps[step.BackStep]);
                        }
                    }
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            // Controls.Add puts a child at the back of the z-order, and docking lays out the
            // rearmost child first. Bringing each child to the front makes the bar take the very
            // bottom and the bottom label sit above it. The Fill panel, added last, then gets the
            // remaining space.
            e.Control.BringToFront();
            base.OnControlAdded(e);
        }

        private void wizardControlArea_ControlAdded(object sender, ControlEventArgs e)
        {
            e.Control.Dock = DockStyle.Fill;
        }

        public T GetStep<T>() where T : class
        {
            // Lookup is by exact type. The result is null when no steps exist, the type is not
            // registered, or the stored step is not a T.
            T step = null;
            if (this.Steps != null && this.Steps.ContainsKey(typeof(T)))
            {
                step = this.Steps[typeof(T)] as T;
            }

            return step;
        }

        public void AddStep(ucStep step)
        {
            if (this.Steps == null)
            {
                this.Steps = new Dictionary<Type, ucStep>();
            }

            // Adding a second step of the same type replaces the earlier entry.
            this.Steps[step.GetType()] = step;
            if (wizardControlArea.Controls.Count == 0)
            {
                // Only the first step added is displayed; later ones are only registered.
                ChangeStep(step);
            }
        }

        /// <summary> Change visualized step </summary>
        public void ChangeStep(ucStep step)
        {
            //Set Navigation Buttons
            wizardControl.btnNext.Enabled = step.NextStep == null ? false : true;
            // The buttons reflect only whether a link type is set, not whether that type is
            // registered. So Next can be enabled yet do nothing.
            wizardControl.btnBack.Enabled = step.BackStep == null ? false : true;

            //Set Current Step content
            if (wizardControlArea.Controls.Count > 0)
            {
                Control currentStepControl = wizardControlArea.Controls[0];
                if (currentStepControl != step)
                {
                    // The incoming step is docked to fill the panel by
                    // wizardControlArea_ControlAdded.
                    wizardControlArea.Controls.Add(step);
                    wizardControlArea.Controls.Remove(currentStepControl);
                    // A disabled step is left at once in the last direction. For example, with A
                    // to B to C and B disabled, Next from A shows B and then runs Next from B,
                    // setting C's back link to B if it is empty. A later Back from C lands on B
                    // and moves on to A. If the onward move is refused or unregistered, B stays
                    // shown.
                    if (step.IsEnable == false)
                    {
                        if (IsNextStep == true)
                        {
                            this.Next();
                        }
                        else
                        {
                            this.Back();
                        }
                    }
                }
            }
            else
            {
                // When the panel is empty, the step is added without checking IsEnable.
                wizardControlArea.Controls.Add(step);
            }
        }

        public Control GetCurrentStep()
        {
            Control CurrentStep = null;
            if (wizardControlArea.Controls.Count > 0)
            {
                CurrentStep = wizardControlArea.Controls[0];
            }
            return CurrentStep;
        }

        /// <summary>
        /// Clear Steps
        /// </summary>
        public void Clear()
        {
            // The panel is emptied first so no disposed step stays on screen.
            wizardControlArea.Controls.Clear();

            if (this.Steps != null)
            {
                // The loop walks a copy of the keys because it writes into the dictionary while
                // iterating.
                List<Type> keys = new List<Type>(this.Steps.Keys);
                foreach (Type key in keys)
                {
                    if (this.Steps[key] != null)
                    {
                        this.Steps[key].Dispose();
                        this.Steps[key] = null;
                    }
                }

                this.Steps.Clear();
                GC.Collect();
            }
        }

    }
}
