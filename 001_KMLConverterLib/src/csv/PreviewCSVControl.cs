/*
 * A read-only wizard page that shows a file's raw text in a rich text box filling the whole
 * control. setControler copies the controller's Filetext into the box, and the step methods place
 * this page between the intro step and the separator step.
 */
using System.Windows.Forms;
using obvariaControls;
using obvariaControls.Wizard.Forms;
using KMLConverterLib.kml;

namespace KMLConverterLib.csv
{
	public class PreviewCSVControl : AWizardStep
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RichTextBox textBox;

        protected override void Dispose(bool disposing)
        {
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
        }

		private void InitializeComponent()
		{
            this.textBox = new System.Windows.Forms.RichTextBox();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.textBox.Font = new System.Drawing.Font("Microsoft Sans Serif", 10.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox.Location = new System.Drawing.Point(0, 0);
            this.textBox.Margin = new System.Windows.Forms.Padding(10);
            this.textBox.Name = "textBox";
            this.textBox.ReadOnly = true;
            this.textBox.Size = new System.Drawing.Size(426, 224);
            this.textBox.TabIndex = 0;
            // 
            // PreviewCSVControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textBox);
            this.Name = "PreviewCSVControl";
            this.Size = new System.Drawing.Size(426, 224);
            this.ResumeLayout(false);

		}

		public PreviewCSVControl()
		{
			InitializeComponent();
		}
        /// <summary>
        /// The box stays empty until this is called, and it copies the text only once, so a later
        /// change to Filetext is not shown.
        /// </summary>
        public void setControler(CSVWizardControler controler)
		{
            textBox.Text = controler.Filetext;
		}
        public override int getPreviousStep()
        {
            return CSVWizardControler.INTRO_STEP;
        }
        public override int getMyStepNumber()
        {
            return CSVWizardControler.PREVIEW_STEP;
        }
        public override int getNextStep()
        {
            return CSVWizardControler.SEPARATOR_STEP;
        }
	}
}
