/*
 * First page of the CSV import wizard. It reports itself as the first step, gives INTRO_STEP as
 * its own number and names PREVIEW_STEP as the step that follows; both numbers come from
 * CSVWizardControler.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using obvariaControls.Wizard.Forms;
using obvariaControls.Wizard.Components;

namespace KMLConverterLib.csv
{
    /// <summary>
    /// Introduction step of the CSV import wizard, displaying a text message.
    /// </summary>
    public class IntroCSVControl : DisplayTextWizardStep
    {
        private System.ComponentModel.IContainer components;

        public IntroCSVControl ()
        {
            InitializeComponent ();
        }

        /// <summary>
        /// Denotes if the step is the first step of the wizard.
        /// </summary>
        /// <returns></returns>
        public override bool isFirstStep ()
        {
            return true;
        }

        
        public override int getNextStep ()
        {
            return CSVWizardControler.PREVIEW_STEP;
        }


        public override int getMyStepNumber ()
        {
            return CSVWizardControler.INTRO_STEP;
        }

        /// <summary>
        /// Frees the designer container only on an explicit Dispose, not from a finalizer, and then
        /// lets the base class release the rest.
        /// </summary>
        protected override void Dispose (bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose ();
            }
            base.Dispose (disposing);
        }

        private void InitializeComponent ()
        {
            this.SuspendLayout ();
            this.AutoScaleDimensions = new System.Drawing.SizeF (6F, 13F);
            this.Name = "IntroCSVControl";
            // Fixed size in pixels; no child controls are added here.
            this.Size = new System.Drawing.Size (505, 308);
            this.ResumeLayout (false);
        }

    }
}
