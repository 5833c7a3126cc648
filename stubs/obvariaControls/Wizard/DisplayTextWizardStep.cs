// Stand-in for the text-only wizard step of the maker's control library (obvariaControls):
// a step that shows the text given by setText.
using System.Drawing;
using System.Windows.Forms;

namespace obvariaControls.Wizard.Forms
{
    public class DisplayTextWizardStep : AWizardStep
    {
        private Label textLabel = new Label();

        public DisplayTextWizardStep()
        {
            textLabel.Dock = DockStyle.Fill;
            textLabel.Padding = new Padding(12);
            textLabel.Font = new Font(FontFamily.GenericSansSerif, 10F);
            Controls.Add(textLabel);
        }

        public void setText(string text)
        {
            textLabel.Text = text;
        }
    }
}
