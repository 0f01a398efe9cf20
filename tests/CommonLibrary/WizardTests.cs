using CommonLibrary.Components;
using CommonLibrary.Components.Steps;
using Xunit;

public class WizardTests
{
    private class StepA : ucStep { }
    private class StepB : ucStep { }
    private class StepC : ucStep { }

    private readonly ucWizard wizard = new ucWizard();
    private readonly StepA a = new StepA();
    private readonly StepB b = new StepB();
    private readonly StepC c = new StepC();

    public WizardTests()
    {
        // NextStep links a to b and b to c. c has none, so it is the last step.
        a.NextStep = typeof(StepB);
        b.NextStep = typeof(StepC);
        wizard.AddStep(a);
        wizard.AddStep(b);
        wizard.AddStep(c);
    }

    [Fact]
    public void VetoInBeforeStepChangeKeepsTheStep()
    {
        // Setting cancel in the handler keeps the wizard on a.
        a.BeforeStepChange += delegate(ucStep step, bool next, ref bool cancel) { cancel = true; };
        wizard.Next();
        Assert.Same(a, wizard.GetCurrentStep());
    }

    [Fact]
    public void DisabledStepIsSkippedBothWays()
    {
        // The disabled step is passed over going forward and going back.
        b.IsEnable = false;
        wizard.Next();
        Assert.Same(c, wizard.GetCurrentStep());
        wizard.Back();
        Assert.Same(a, wizard.GetCurrentStep());
    }
}
