using System.Windows.Forms;

namespace KMLGMapView
{
    partial class HeightProfileForm
    {
        /// <summary>
        /// Erforderliche Designervariable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Vom Windows Form-Designer generierter Code

        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HeightProfileForm));
            this.heightProfileControle = new ZedGraph.ZedGraphControl();
            this.label1 = new System.Windows.Forms.Label();
            this.labelAltitudeDifference = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // heightProfileControle
            // 
            this.heightProfileControle.AccessibleDescription = null;
            this.heightProfileControle.AccessibleName = null;
            resources.ApplyResources(this.heightProfileControle, "heightProfileControle");
            this.heightProfileControle.BackgroundImage = null;
            this.heightProfileControle.Font = null;
            this.heightProfileControle.Name = "heightProfileControle";
            this.heightProfileControle.ScrollGrace = 0;
            this.heightProfileControle.ScrollMaxX = 0;
            this.heightProfileControle.ScrollMaxY = 0;
            this.heightProfileControle.ScrollMaxY2 = 0;
            this.heightProfileControle.ScrollMinX = 0;
            this.heightProfileControle.ScrollMinY = 0;
            this.heightProfileControle.ScrollMinY2 = 0;
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // labelAltitudeDifference
            // 
            this.labelAltitudeDifference.AccessibleDescription = null;
            this.labelAltitudeDifference.AccessibleName = null;
            resources.ApplyResources(this.labelAltitudeDifference, "labelAltitudeDifference");
            this.labelAltitudeDifference.Font = null;
            this.labelAltitudeDifference.Name = "labelAltitudeDifference";
            // 
            // HeightProfileForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.labelAltitudeDifference);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.heightProfileControle);
            this.Font = null;
            this.Icon = null;
            this.Name = "HeightProfileForm";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ZedGraph.ZedGraphControl heightProfileControle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labelAltitudeDifference;
    }
}
