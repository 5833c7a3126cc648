namespace KMLConverterLib.csv {
	partial class SelectSeparatorStepControl {
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectSeparatorStepControl));
			this.label1 = new System.Windows.Forms.Label();
			this.radioButtonKomma = new System.Windows.Forms.RadioButton();
			this.radioButtonSemikolon = new System.Windows.Forms.RadioButton();
			this.radioButtonTabstopp = new System.Windows.Forms.RadioButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// radioButtonKomma
			// 
			this.radioButtonKomma.AccessibleDescription = null;
			this.radioButtonKomma.AccessibleName = null;
			resources.ApplyResources(this.radioButtonKomma, "radioButtonKomma");
			this.radioButtonKomma.BackgroundImage = null;
			this.radioButtonKomma.Name = "radioButtonKomma";
			this.radioButtonKomma.TabStop = true;
			this.radioButtonKomma.UseVisualStyleBackColor = true;
			this.radioButtonKomma.CheckedChanged += new System.EventHandler(this.radioButtonKomma_CheckedChanged);
			// 
			// radioButtonSemikolon
			// 
			this.radioButtonSemikolon.AccessibleDescription = null;
			this.radioButtonSemikolon.AccessibleName = null;
			resources.ApplyResources(this.radioButtonSemikolon, "radioButtonSemikolon");
			this.radioButtonSemikolon.BackgroundImage = null;
			this.radioButtonSemikolon.Name = "radioButtonSemikolon";
			this.radioButtonSemikolon.TabStop = true;
			this.radioButtonSemikolon.UseVisualStyleBackColor = true;
			this.radioButtonSemikolon.CheckedChanged += new System.EventHandler(this.radioButtonSemikolon_CheckedChanged);
			// 
			// radioButtonTabstopp
			// 
			this.radioButtonTabstopp.AccessibleDescription = null;
			this.radioButtonTabstopp.AccessibleName = null;
			resources.ApplyResources(this.radioButtonTabstopp, "radioButtonTabstopp");
			this.radioButtonTabstopp.BackgroundImage = null;
			this.radioButtonTabstopp.Name = "radioButtonTabstopp";
			this.radioButtonTabstopp.TabStop = true;
			this.radioButtonTabstopp.UseVisualStyleBackColor = true;
			this.radioButtonTabstopp.CheckedChanged += new System.EventHandler(this.radioButtonTabstopp_CheckedChanged);
			// 
			// SelectSeparatorStepControl
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.radioButtonTabstopp);
			this.Controls.Add(this.radioButtonSemikolon);
			this.Controls.Add(this.radioButtonKomma);
			this.Controls.Add(this.label1);
			this.Font = null;
			this.Name = "SelectSeparatorStepControl";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton radioButtonKomma;
		private System.Windows.Forms.RadioButton radioButtonSemikolon;
		private System.Windows.Forms.RadioButton radioButtonTabstopp;
	}
}
