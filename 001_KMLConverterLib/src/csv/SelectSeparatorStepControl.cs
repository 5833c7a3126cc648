/*
 * A wizard step whose three radio buttons each write their separator character (comma, semicolon
 * or tab) into the shared controller's SEPARATOR, while canGoFurther refuses to advance until that
 * value is non-empty. It sits between the preview and column steps. setControler must be called
 * before any handler or canGoFurther runs, since both use controler.
 */
using System;
using System.Windows.Forms;
using obvariaControls.Wizard.Forms;
using KMLConverterLib.kml;

namespace KMLConverterLib.csv {
	public partial class SelectSeparatorStepControl : AWizardStep {


		public SelectSeparatorStepControl() {
			InitializeComponent();
		}

		protected CSVWizardControler controler;

		public void setControler(CSVWizardControler controler) {
			this.controler = controler;
		}

		public override int getMyStepNumber() {
			return CSVWizardControler.SEPARATOR_STEP;
		}

		public override int getNextStep() {
			return CSVWizardControler.COLUMNS_STEP;
		}

		public override int getPreviousStep() {
			return CSVWizardControler.PREVIEW_STEP;
		}

		public override bool canGoFurther(ref String message) {
			bool retVal = true;
			// Null and empty both count as no choice, so the step stays put and shows the resource
			// message.
			if (controler.SEPARATOR == null || controler.SEPARATOR.Equals("")) {
				message = KMLConverterLib.Resource.csv_separator;
				retVal = false;
			}
			return retVal;
		}

		private void radioButtonKomma_CheckedChanged(object sender, EventArgs e) {
			controler.SEPARATOR = ",";
		}

		private void radioButtonSemikolon_CheckedChanged(object sender, EventArgs e) {
			controler.SEPARATOR = ";";
		}

		private void radioButtonTabstopp_CheckedChanged(object sender, EventArgs e) {
			controler.SEPARATOR = "\t";
		}

	}
}
