/*
 * A base Windows Forms form that carries a Common instance in SYS and tracks in IsOpened whether
 * it is currently shown, setting the flag on load and clearing it on close.
 */
using System;
using System.ComponentModel;
using System.Net.Mail;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Elmetro.Di.Agent.Control
{
    [Guid("F03695AB-3EBD-40C2-BA6A-EDACBC7C6416")]
    public class CommonForm : Form
    {
        private Common sys;
        private bool isOpened = false;
        private IContainer components;

        /// <summary>
        /// Constructor
        /// </summary>
        public CommonForm()
        {
            // SYS stays null with this constructor until it is assigned.
            InitializeComponent();
        }

        /// <summary>
        /// 생성자
        /// </summary>
        public CommonForm(Common sys)
        {
            InitializeComponent();
            this.SYS = sys;
        }

        /// <summary>
        /// System 인스턴스 
        /// </summary>
        public Common SYS
        {
            get { return sys; }
            set { this.sys = value; }
        }

        public bool IsOpened
        {
            set { this.isOpened = value; }
            get { return this.isOpened; }
        }

        protected override void OnLoad(EventArgs e)
        {
            // Set before base.OnLoad, so Load event handlers already see IsOpened as true.
            IsOpened = true;
            base.OnLoad(e);
        }

        protected override void OnClosed(EventArgs e)
        {
            // Cleared before base.OnClosed, so Closed event handlers already see false.
            IsOpened = false;
            base.OnClosed(e);
        }

        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Text = "CommonForm";
        }
    }
}
