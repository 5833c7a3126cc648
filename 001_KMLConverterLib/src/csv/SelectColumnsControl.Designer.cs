namespace KMLConverterLib.csv
{
    partial class SelectColumnsControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource bindingSourceCSVWizard;
        private System.Windows.Forms.NumericUpDown lONGITUDENumericUpDown;
        private System.Windows.Forms.NumericUpDown lATITUDENumericUpDown;
        private System.Windows.Forms.NumericUpDown aLTITUDENumericUpDown;
        private System.Windows.Forms.NumericUpDown nAMENumericUpDown;
        private System.Windows.Forms.NumericUpDown dESCRIPTIONNumericUpDown;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.Label lONGITUDELabel;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectColumnsControl));
            this.bindingSourceCSVWizard = new System.Windows.Forms.BindingSource(this.components);
            this.lONGITUDENumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.lATITUDENumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.aLTITUDENumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.nAMENumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.dESCRIPTIONNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            lONGITUDELabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lATITUDELabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label aLTITUDELabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label nAMELabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label dESCRIPTIONLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCSVWizard)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lONGITUDENumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lATITUDENumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.aLTITUDENumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAMENumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dESCRIPTIONNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // lONGITUDELabel
            // 
            lONGITUDELabel.AccessibleDescription = null;
            lONGITUDELabel.AccessibleName = null;
            resources.ApplyResources(lONGITUDELabel, "lONGITUDELabel");
            lONGITUDELabel.Name = "lONGITUDELabel";
            // 
            // lATITUDELabel
            // 
            lATITUDELabel.AccessibleDescription = null;
            lATITUDELabel.AccessibleName = null;
            resources.ApplyResources(lATITUDELabel, "lATITUDELabel");
            lATITUDELabel.Name = "lATITUDELabel";
            // 
            // aLTITUDELabel
            // 
            aLTITUDELabel.AccessibleDescription = null;
            aLTITUDELabel.AccessibleName = null;
            resources.ApplyResources(aLTITUDELabel, "aLTITUDELabel");
            aLTITUDELabel.Name = "aLTITUDELabel";
            // 
            // nAMELabel
            // 
            nAMELabel.AccessibleDescription = null;
            nAMELabel.AccessibleName = null;
            resources.ApplyResources(nAMELabel, "nAMELabel");
            nAMELabel.Name = "nAMELabel";
            // 
            // dESCRIPTIONLabel
            // 
            dESCRIPTIONLabel.AccessibleDescription = null;
            dESCRIPTIONLabel.AccessibleName = null;
            resources.ApplyResources(dESCRIPTIONLabel, "dESCRIPTIONLabel");
            dESCRIPTIONLabel.Name = "dESCRIPTIONLabel";
            // 
            // bindingSourceCSVWizard
            // 
            this.bindingSourceCSVWizard.DataSource = typeof(CSVWizardControler);
            // 
            // lONGITUDENumericUpDown
            // 
            this.lONGITUDENumericUpDown.AccessibleDescription = null;
            this.lONGITUDENumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.lONGITUDENumericUpDown, "lONGITUDENumericUpDown");
            this.lONGITUDENumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceCSVWizard, "LONGITUDE", true));
            this.lONGITUDENumericUpDown.Font = null;
            this.lONGITUDENumericUpDown.Name = "lONGITUDENumericUpDown";
            // 
            // lATITUDENumericUpDown
            // 
            this.lATITUDENumericUpDown.AccessibleDescription = null;
            this.lATITUDENumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.lATITUDENumericUpDown, "lATITUDENumericUpDown");
            this.lATITUDENumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceCSVWizard, "LATITUDE", true));
            this.lATITUDENumericUpDown.Font = null;
            this.lATITUDENumericUpDown.Name = "lATITUDENumericUpDown";
            // 
            // aLTITUDENumericUpDown
            // 
            this.aLTITUDENumericUpDown.AccessibleDescription = null;
            this.aLTITUDENumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.aLTITUDENumericUpDown, "aLTITUDENumericUpDown");
            this.aLTITUDENumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceCSVWizard, "ALTITUDE", true));
            this.aLTITUDENumericUpDown.Font = null;
            this.aLTITUDENumericUpDown.Name = "aLTITUDENumericUpDown";
            // 
            // nAMENumericUpDown
            // 
            this.nAMENumericUpDown.AccessibleDescription = null;
            this.nAMENumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.nAMENumericUpDown, "nAMENumericUpDown");
            this.nAMENumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceCSVWizard, "NAME", true));
            this.nAMENumericUpDown.Font = null;
            this.nAMENumericUpDown.Name = "nAMENumericUpDown";
            // 
            // dESCRIPTIONNumericUpDown
            // 
            this.dESCRIPTIONNumericUpDown.AccessibleDescription = null;
            this.dESCRIPTIONNumericUpDown.AccessibleName = null;
            resources.ApplyResources(this.dESCRIPTIONNumericUpDown, "dESCRIPTIONNumericUpDown");
            this.dESCRIPTIONNumericUpDown.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bindingSourceCSVWizard, "DESCRIPTION", true));
            this.dESCRIPTIONNumericUpDown.Font = null;
            this.dESCRIPTIONNumericUpDown.Name = "dESCRIPTIONNumericUpDown";
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // SelectColumnsControl
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(dESCRIPTIONLabel);
            this.Controls.Add(this.dESCRIPTIONNumericUpDown);
            this.Controls.Add(nAMELabel);
            this.Controls.Add(this.nAMENumericUpDown);
            this.Controls.Add(aLTITUDELabel);
            this.Controls.Add(this.aLTITUDENumericUpDown);
            this.Controls.Add(lATITUDELabel);
            this.Controls.Add(this.lATITUDENumericUpDown);
            this.Controls.Add(lONGITUDELabel);
            this.Controls.Add(this.lONGITUDENumericUpDown);
            this.Font = null;
            this.Name = "SelectColumnsControl";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSourceCSVWizard)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lONGITUDENumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lATITUDENumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aLTITUDENumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nAMENumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dESCRIPTIONNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
