// Stand-in for the wizard dialog of the maker's control library (obvariaControls), which cannot
// be had. Written from its callers (CSVParser and the steps in 001_KMLConverterLib/src/csv):
// set Steplist, then ShowDialog returns OK on Finish and Cancel on Cancel. The wizard starts at
// the step that says isFirstStep and moves by the step numbers the steps return
// (getNextStep/getPreviousStep matched against getMyStepNumber), not by list index. When
// canGoFurther is false its message is shown under the step and the wizard stays.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace obvariaControls.Wizard.Forms
{
    public class WizardForm : Form
    {
        private List<AWizardStep> steplist = new List<AWizardStep>();
        private AWizardStep current;
        private Panel stepPanel = new Panel();
        private Label messageLabel = new Label();
        private Button backButton = new Button();
        private Button nextButton = new Button();
        private Button finishButton = new Button();
        private Button cancelButton = new Button();

        public WizardForm()
        {
            Text = "Wizard";
            ClientSize = new Size(560, 400);
            StartPosition = FormStartPosition.CenterParent;
            stepPanel.Dock = DockStyle.Fill;

            messageLabel.Name = "messageLabel";
            messageLabel.Dock = DockStyle.Bottom;
            messageLabel.Height = 24;
            messageLabel.ForeColor = Color.DarkRed;
            messageLabel.TextAlign = ContentAlignment.MiddleLeft;

            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.Dock = DockStyle.Bottom;
            buttons.Height = 40;
            buttons.FlowDirection = FlowDirection.RightToLeft;
            AddButton(buttons, cancelButton, "cancelButton", "Cancel");
            AddButton(buttons, finishButton, "finishButton", "Finish");
            AddButton(buttons, nextButton, "nextButton", "Next >");
            AddButton(buttons, backButton, "backButton", "< Back");
            backButton.Click += delegate { ShowStep(current.getPreviousStep()); };
            nextButton.Click += delegate { if (MayLeave()) ShowStep(current.getNextStep()); };
            finishButton.Click += delegate { if (MayLeave()) DialogResult = DialogResult.OK; };
            cancelButton.Click += delegate { DialogResult = DialogResult.Cancel; };
            CancelButton = cancelButton;

            Controls.Add(stepPanel);
            Controls.Add(messageLabel);
            Controls.Add(buttons);
        }

        private static void AddButton(FlowLayoutPanel panel, Button button, string name, string text)
        {
            button.Name = name;
            button.Text = text;
            button.Width = 90;
            panel.Controls.Add(button);
        }

        public List<AWizardStep> Steplist
        {
            get { return steplist; }
            set
            {
                steplist = value;
                AWizardStep first = steplist.Find(delegate (AWizardStep s) { return s.isFirstStep(); });
                ShowStep((first ?? steplist[0]).getMyStepNumber());
            }
        }

        /// <summary>
        /// Validates the step's controls (so bound values reach their data) and asks the step.
        /// </summary>
        private bool MayLeave()
        {
            current.ValidateChildren();
            string message = "";
            if (!current.canGoFurther(ref message))
            {
                messageLabel.Text = message;
                return false;
            }
            return true;
        }

        private void ShowStep(int number)
        {
            AWizardStep step = steplist.Find(delegate (AWizardStep s) { return s.getMyStepNumber() == number; });
            if (step == null)
                return;
            current = step;
            messageLabel.Text = "";
            stepPanel.Controls.Clear();
            step.Dock = DockStyle.Fill;
            stepPanel.Controls.Add(step);
            backButton.Enabled = !step.isFirstStep();
            nextButton.Enabled = !step.isLastStep();
            finishButton.Enabled = step.isLastStep();
        }
    }
}
