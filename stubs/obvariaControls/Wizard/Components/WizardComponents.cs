// Stand-in for the namespace obvariaControls.Wizard.Components of the maker's control library:
// IntroCSVControl imports it but uses nothing from it; this type only lets the using compile.
namespace obvariaControls.Wizard.Components
{
    internal class WizardComponents
    {
    }
}
