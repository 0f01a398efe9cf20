/*
 * Base class for wizard pages hosted inside a ucWizard. A step finds its wizard by walking up the
 * parent chain. It pushes its title, description and bottom text there whenever one of them
 * changes or the step is shown. Getting a parent raises OnLoadStep and then shows an enabled step;
 * losing the parent calls DisposeResources. OnBeforeStepChange lets subscribers veto a move, and
 * OnAfterStepChange reports one.
 */
using System;
using System.Windows.Forms;

namespace CommonLibrary.Components.Steps
{
    public class ucStep : UserControl
    {
        /// <summary>
        /// Handlers set cancel to true to veto. The same variable is passed by reference to each
        /// subscribed handler in turn, so a later handler can undo an earlier veto.
        /// </summary>
        public delegate void BeforeStepChangeEventHandler(ucStep step, bool next, ref bool cancel);
        public delegate void AfterStepChangeEventHandler(ucStep step, bool next);
        public delegate void OnLoadStepEventHandler(ucStep step);

        public Type NextStep
        {
            get;
            set;
        }

        public Type BackStep
        {
            get;
            set;
        }

        /// <summary>
        /// The setter pushes the text to the wizard at once; with no wizard ancestor the push does
        /// nothing.
        /// </summary>
        public virtual string StepTitle
        {
            get
            {
                return stepTitle;
            }
            set
            {
                stepTitle = value;
                UpdateStepText();
            }
        }

        public virtual string StepTitleDescription
        {
            get
            {
                return stepTitleDescription;
            }
            set
            {
                stepTitleDescription = value;
                UpdateStepText();
            }
        }

        public virtual string StepBottomText
        {
            get
            {
                return stepBottomText;
            }
            set
            {
                stepBottomText = value;
                UpdateStepText();
            }
        }

        private string stepTitle = "";
        private string stepTitleDescription = "";
        private string stepBottomText = "";

        public event BeforeStepChangeEventHandler BeforeStepChange;
        public event AfterStepChangeEventHandler AfterStepChange;
        public event OnLoadStepEventHandler OnLoadStep;

        public ucStep()
            : base()
        {
            this.DoubleBuffered = true;
            this.Padding = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.Disposed += new EventHandler(ucStep_Disposed);
        }

        private void ucStep_Disposed(object sender, EventArgs e)
        {
            GC.SuppressFinalize(this);
        }
        
        /// <summary>
        /// Returns false only if a handler left cancel set, so with no subscribers the change
        /// always proceeds.
        /// </summary>
        public virtual bool OnBeforeStepChange(bool isnext)
        {
            bool cancel = false;

            if (BeforeStepChange != null)
                BeforeStepChange(this, isnext, ref cancel);

            return !cancel;
        }

        public virtual void OnAfterStepChange(bool isnext)
        {
            if (AfterStepChange != null)
                AfterStepChange(this, isnext);
        }

        bool isenable = true;
        /// <summary>
        /// Disabling the step currently shown makes the wizard go Back, moving the user off it at
        /// once. A disabled step is also skipped by the load-and-show path in OnParentChanged.
        /// </summary>
        public virtual bool IsEnable
        {
            set
            {
                isenable = value;
                if (!isenable && GetWizard() != null && GetWizard().GetCurrentStep() == this)
                    GetWizard().Back();
            }
            get
            {
                return isenable;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Invalidating the whole surface makes the control redraw fully after a resize, not
            // only the newly exposed area.
            this.Invalidate();
            base.OnSizeChanged(e);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ucStep
            // 
            this.Name = "ucStep";
            this.Padding = new System.Windows.Forms.Padding(10, 10, 10, 5);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// A null parent means the step was removed, so its resources are released. A new parent
        /// loads and shows the step only when IsEnable is true. OnLoadStep comes first so
        /// subscribers can prepare content before the texts are pushed.
        /// </summary>
        protected override void OnParentChanged(EventArgs e)
        {

            if (this.Parent == null) {
                DisposeResources();
            } else {

                if (IsEnable) {
                    if (OnLoadStep != null)
                        OnLoadStep(this);

                    ShowStep();
                }

            }

            base.OnParentChanged(e);
        }

        /// <summary>
        /// Overrides should call this base so that the wizard's texts are refreshed.
        /// </summary>
        public virtual void ShowStep()
        {
            UpdateStepText();
        }

        /// <summary>
        /// All three texts are copied together, so changing any one property refreshes all of them
        /// in the wizard.
        /// </summary>
        public void UpdateStepText()
        {
            ucWizard w = GetWizard();
            if (w != null)
            {
                w.StepTitle = this.StepTitle;
                w.StepTitleDescription = this.StepTitleDescription;
                w.StepBottomText = this.StepBottomText;
            }
        }

        /// <summary>
        /// Hook for derived steps, run each time the step loses its parent; it is empty here.
        /// </summary>
        public virtual void DisposeResources()
        {

        }

        /// <summary>
        /// Stops at the first ucWizard in the chain, which may be this control itself. Returns null
        /// when the top of the chain is not a ucWizard, for example before the step is placed in a
        /// wizard.
        /// </summary>
        public ucWizard GetWizard()
        {
            Control p = this;
            while (p.Parent != null && (!(p is ucWizard)))
                p = p.Parent;

            return p as ucWizard;
        }

        /// <summary>
        /// Returns false and changes nothing when there is no wizard ancestor; otherwise it sets
        /// both buttons and returns true.
        /// </summary>
        public bool BtnsEnableChange(bool btnBackEnable, bool btnNextEnable)
        {
            bool res = false;
            ucWizard w = GetWizard();
            if (w != null)
            {
                w.wizardControl.btnBack.Enabled = btnBackEnable;
                w.wizardControl.btnNext.Enabled = btnNextEnable;
                res = true;
            }

            return res;
        }
    }
}
