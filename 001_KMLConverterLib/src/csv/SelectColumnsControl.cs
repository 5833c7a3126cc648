/*
 * A wizard step where the user picks the column numbers for longitude, latitude, altitude, name
 * and description. Each numeric field is bound through bindingSourceCSVWizard to the matching
 * property of a CSVWizardControler, so values only show and persist after setControler supplies
 * one. The steps run from separator to columns to finish.
 */
using System.Windows.Forms;

namespace KMLConverterLib.csv
{
    public partial class SelectColumnsControl : obvariaControls.Wizard.Forms.AWizardStep
    {
        protected CSVWizardControler controler;
        public SelectColumnsControl()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Set Controler.
        /// </summary>
        /// <param name="controler">controler</param>
        public void setControler(CSVWizardControler controler)
        {
            this.controler = controler;
            // Swapping the data source from the design-time type to this instance is what links
            // the bound fields to live values.
            this.bindingSourceCSVWizard.DataSource = this.controler;
        }

        public override int getMyStepNumber()
        {
            return CSVWizardControler.COLUMNS_STEP;
        }

        public override int getPreviousStep()
        {
            return CSVWizardControler.SEPARATOR_STEP;
        }

        public override int getNextStep()
        {
            return CSVWizardControler.FINISH_STEP;
        }
    }
}
