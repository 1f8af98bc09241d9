using System;
using System.Windows.Forms;

namespace BrineRex
{
    public partial class frmHelp : Form
    {
        public frmHelp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// This replaces the designer placeholder text when the form loads. The name is read from
        /// Cache, so a changed ApplicationName shows here.
        /// </summary>
        private void frmHelp_Load(object sender, EventArgs e)
        {
            labelApplicationName.Text = Cache.ApplicationName;
            labelContact.Text = "Contact: Alex Morgan  555-010-0199";
            labelCopyright.Text = "Copyright (c) 2020, Example Utility Inc.";
            labelCopyright2.Text = "All Rights Reserved.";
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is non-null only when the designer created container-held parts.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
