/*
 * A fixed dialog where Enter confirms and Esc cancels; the two names typed into it become a new
 * model.
 */
using System;
using System.Windows.Forms;
using Pelroren.Generator.Common.GeneratorFramework;

namespace Pelroren.Generator.Common.Forms
{
    /// <summary>
    /// Asks for the company and project names of a new model.
    /// </summary>
    public class NewModelForm : Form
    {
        private Label lblCompany;
        private TextBox txtCompany;
        private Label lblProject;
        private TextBox txtProject;
        private Button cmdOK;
        private Button cmdCancel;

        public NewModelForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The model made from the names entered.
        /// </summary>
        public GeneratorProject GeneratorProject
        {
            // Each read builds a fresh model from the current text of the boxes, so empty boxes
            // give empty strings, not null.
            get { return new GeneratorProject { CompanyName = txtCompany.Text, ProjectName = txtProject.Text }; }
        }

        private void InitializeComponent()
        {
            this.lblCompany = new Label();
            this.txtCompany = new TextBox();
            this.lblProject = new Label();
            this.txtProject = new TextBox();
            this.cmdOK = new Button();
            this.cmdCancel = new Button();
            this.SuspendLayout();
            this.lblCompany.Location = new System.Drawing.Point(12, 15);
            this.lblCompany.Size = new System.Drawing.Size(100, 20);
            this.lblCompany.Text = "Company name:";
            this.txtCompany.Location = new System.Drawing.Point(118, 12);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.Size = new System.Drawing.Size(200, 20);
            this.txtCompany.TabIndex = 0;
            this.lblProject.Location = new System.Drawing.Point(12, 41);
            this.lblProject.Size = new System.Drawing.Size(100, 20);
            this.lblProject.Text = "Project name:";
            this.txtProject.Location = new System.Drawing.Point(118, 38);
            this.txtProject.Name = "txtProject";
            this.txtProject.Size = new System.Drawing.Size(200, 20);
            this.txtProject.TabIndex = 1;
            this.cmdOK.DialogResult = DialogResult.OK;
            this.cmdOK.Location = new System.Drawing.Point(162, 70);
            this.cmdOK.Size = new System.Drawing.Size(75, 23);
            this.cmdOK.TabIndex = 2;
            this.cmdOK.Text = "OK";
            this.cmdCancel.DialogResult = DialogResult.Cancel;
            this.cmdCancel.Location = new System.Drawing.Point(243, 70);
            this.cmdCancel.Size = new System.Drawing.Size(75, 23);
            this.cmdCancel.TabIndex = 3;
            this.cmdCancel.Text = "Cancel";
            this.AcceptButton = this.cmdOK;
            this.CancelButton = this.cmdCancel;
            this.ClientSize = new System.Drawing.Size(330, 105);
            this.Controls.AddRange(new Control[] { this.lblCompany, this.txtCompany, this.lblProject, this.txtProject, this.cmdOK, this.cmdCancel });
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "New Model";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
