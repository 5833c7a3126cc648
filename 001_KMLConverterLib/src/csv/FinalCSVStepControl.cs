/*
 * Final page of the CSV wizard. It tells the wizard that it is the last step and that its own
 * number is FINISH_STEP. Going back from it leads to the columns step, and it adds no controls of
 * its own.
 */
using obvariaControls.Wizard.Forms;

namespace KMLConverterLib.csv
{
    public class FinalCSVStepControl : DisplayTextWizardStep
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        public FinalCSVStepControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Returning true marks this page as the end of the wizard's step sequence.
        /// </summary>
        public override bool isLastStep()
        {
            return true;
        }

        public override int getPreviousStep()
        {
            return CSVWizardControler.COLUMNS_STEP;
        }
        public override int getMyStepNumber()
        {
            return CSVWizardControler.FINISH_STEP;
        }

       
        
    }
}
