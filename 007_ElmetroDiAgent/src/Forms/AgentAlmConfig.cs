/*
 * A Windows Forms dialog that sorts configuration entries into a used list and an unused list,
 * then writes a Y or N flag for each entry into the application's config file. The constructor
 * fills both lists from a table supplied by ConfigurationMethod. The arrow buttons move names
 * between the lists. Saving matches each listed name to its rows, rewrites the appSettings add
 * element for each row's key, and then closes the form.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using Elmetro.Di.Agent.Util;
using Elmetro.Di.Api.Util;

namespace Elmetro.Di.Agent.Forms
{
    public class AgentAlmConfig : Elmetro.Di.Agent.Control.CommonForm
    {
        // 전역변수 선언
        private static ConfigurationMethod ConfigMethod = new ConfigurationMethod();
        /// <summary>
        /// The static ConfigMethod is initialized before this instance field, so the table already
        /// exists when the constructor calls ConfigLoad. Column 0 holds the display name and column
        /// 2 holds the flag; ConfigSave also expects the columns ConfigurationName and
        /// ConfigurationKey.
        /// </summary>
        private DataTable ConfigDataResponse = ConfigMethod.ConfigurationDataTable();
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button btmRemoveAll;
        private System.Windows.Forms.Button btnRemove;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnAddAll;
        private System.Windows.Forms.ListBox lstUse;
        private System.Windows.Forms.ListBox lstNonUse;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label4;

        private static LogUtil _logUtil = FormatterServices.GetSafeUninitializedObject(typeof(LogUtil)) as LogUtil;
        private static readonly string logger = "Agent SystemTray";
        private MessageUtil messageUtil = new MessageUtil();

        public AgentAlmConfig()
        {
            InitializeComponent();

            ConfigLoad();
        }

        private void ConfigLoad()
        {
            // If the table is null or has no rows, both lists stay empty and Save writes nothing.
            if (ConfigDataResponse != null && ConfigDataResponse.Rows.Count > 0)
            {
                // Only an exact "Y" puts the name in the used list. Any other value, such as "y"
                // or an empty string, puts it in the unused list.
                foreach (DataRow Row in ConfigDataResponse.Rows)
                {
                    // 사용
                    if (Row[2].ToString() == "Y") lstUse.Items.Add(Row[0].ToString());
                    // 비사용
                    else lstNonUse.Items.Add(Row[0].ToString());
                }
            }
        }

        private bool ConfigSave()
        {
            int i = 0;

            while (lstUse.Items.Count > i)
            {
                string ConfigName = (string)lstUse.Items[i];
                // Doubling single quotes keeps the filter valid: a name of O'Neil becomes
                // 'O''Neil'. If several rows share a name, each row's key is written. A name with
                // no matching row writes nothing.
                var Rows = ConfigDataResponse.Select(string.Format("ConfigurationName = '{0}'", ConfigName.Replace("'", "''")));

                foreach (DataRow ConfigurationRow in Rows)
                {
                    // Each call reloads and resaves the whole config file, so ten keys mean ten
                    // load and save cycles.
                    SetValueBySectionNameAndKey("appSettings", ConfigurationRow["ConfigurationKey"].ToString(), "Y");
                }

                i++;
            }

            i = 0;

            while (lstNonUse.Items.Count > i)
            {
                string ConfigName = (string)lstNonUse.Items[i];
                var Rows = ConfigDataResponse.Select(string.Format("ConfigurationName = '{0}'", ConfigName.Replace("'", "''")));

                foreach (DataRow ConfigurationRow in Rows)
                {
                    SetValueBySectionNameAndKey("appSettings", ConfigurationRow["ConfigurationKey"].ToString(), "N");
                }

                i++;
            }

            // Reaching this line returns true. Load or save exceptions propagate to the caller
            // instead of producing false.
            return true;
        }

        internal string SetValueBySectionNameAndKey(string sectionName, string key, string value)
        {
            XmlDocument xDoc = new XmlDocument();
            xDoc.Load(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);

            // The XPath matches the first add element with this key under any element named
            // sectionName, at any depth.
            XmlNode addNode = xDoc.SelectSingleNode(string.Format("//{0}/add[@key='{1}']", sectionName, key));

            if (addNode != null)
                addNode.Attributes["value"].Value = value;
            else
            {
                XmlElement addElement = xDoc.CreateElement("add");
                addElement.SetAttribute("key", key);
                addElement.SetAttribute("value", value);
                // If the section element is absent, the new element is never attached, and the
                // file is saved unchanged.
                XmlNode parentNode = xDoc.SelectSingleNode("//" + sectionName);
                if (parentNode != null) parentNode.AppendChild(addElement);
            }

            xDoc.Save(AppDomain.CurrentDomain.SetupInformation.ConfigurationFile);
            // The refresh makes the next GetSection reread the file, so the returned value
            // reflects the write rather than a cached copy.
            ConfigurationManager.RefreshSection(sectionName);

            return GetValueBySectionNameAndKey(sectionName, key);
        }

        private string GetValueBySectionNameAndKey(string sectionName, string key)
        {
            string results = string.Empty;

            var section = ConfigurationManager.GetSection(sectionName) as NameValueCollection;
            if (section != null)
            {
                var result = section[key];
                // A missing section or key yields an empty string.
                if (result != null) results = result.ToString();
            }

            return results;
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // Removing an item also removes it from SelectedItems, so index 0 always holds the
            // next selected item. The loop ends when nothing is selected.
            while (lstNonUse.SelectedItems.Count > 0)
            {
                var value = (string)lstNonUse.SelectedItems[0];
                lstUse.Items.Add(value);
                lstNonUse.Items.Remove(value);
            }
        }

        private void btnAddAll_Click(object sender, EventArgs e)
        {
            // AddRange copies every item before Clear runs, and the items keep their order at the
            // end of the used list.
            lstUse.Items.AddRange(lstNonUse.Items);
            lstNonUse.Items.Clear();
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            while (lstUse.SelectedItems.Count > 0)
            {
                var value = (string)lstUse.SelectedItems[0];
                lstNonUse.Items.Add(value);
                lstUse.Items.Remove(value);
            }
        }

        private void btmRemoveAll_Click(object sender, EventArgs e)
        {
            lstNonUse.Items.AddRange(lstUse.Items);
            lstUse.Items.Clear();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // The form closes only after ConfigSave finishes.
            if (!ConfigSave()) return;

            Close();
        }

        #region Windows 폼 디자이너에서 생성한 코드
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Both lists use MultiSimple selection, where each click toggles an item, so the move
        /// buttons can carry several names at once.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Elmetro.Di.Agent.Forms.AgentAlmConfig));
            label4 = new System.Windows.Forms.Label();
            btnSave = new System.Windows.Forms.Button();
            label1 = new System.Windows.Forms.Label();
            label28 = new System.Windows.Forms.Label();
            btmRemoveAll = new System.Windows.Forms.Button();
            btnRemove = new System.Windows.Forms.Button();
            btnAdd = new System.Windows.Forms.Button();
            btnAddAll = new System.Windows.Forms.Button();
            lstUse = new System.Windows.Forms.ListBox();
            lstNonUse = new System.Windows.Forms.ListBox();
            SuspendLayout();
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("맑은 고딕", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)(129));
            label4.Location = new System.Drawing.Point(9, 220);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(134, 13);
            label4.TabIndex = 255;
            label4.Text = "* 에이전트 재시작시 적용";
            // 
            // btnSave
            // 
            btnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            btnSave.BackColor = System.Drawing.Color.FromArgb(44, 93, 171);
            btnSave.FlatAppearance.BorderSize = 0;
            btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSave.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (byte)(129));
            btnSave.ForeColor = System.Drawing.Color.White;
            btnSave.Location = new System.Drawing.Point(233, 220);
            btnSave.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            btnSave.Name = "btnSave";
            btnSave.Size = new System.Drawing.Size(108, 30);
            btnSave.TabIndex = 254;
            btnSave.Text = "저  장";
            btnSave.UseVisualStyleBackColor = false;
            btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // label1
            // 
            label1.BackColor = System.Drawing.Color.FromArgb(44, 93, 171);
            label1.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold);
            label1.ForeColor = System.Drawing.SystemColors.Window;
            label1.Location = new System.Drawing.Point(191, 6);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(150, 20);
            label1.TabIndex = 253;
            label1.Text = "사용";
            label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label28
            // 
            label28.BackColor = System.Drawing.Color.FromArgb(44, 93, 171);
            label28.Font = new System.Drawing.Font("맑은 고딕", 9.75F, System.Drawing.FontStyle.Bold);
            label28.ForeColor = System.Drawing.SystemColors.Window;
            label28.Location = new System.Drawing.Point(9, 6);
            label28.Name = "label28";
            label28.Size = new System.Drawing.Size(150, 20);
            label28.TabIndex = 252;
            label28.Text = "미사용";
            label28.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btmRemoveAll
            // 
            btmRemoveAll.AutoSize = true;
            btmRemoveAll.Image = (System.Drawing.Image)resources.GetObject("btmRemoveAll.Image");
            btmRemoveAll.Location = new System.Drawing.Point(162, 157);
            btmRemoveAll.Name = "btmRemoveAll";
            btmRemoveAll.Size = new System.Drawing.Size(26, 26);
            btmRemoveAll.TabIndex = 249;
            btmRemoveAll.UseVisualStyleBackColor = true;
            btmRemoveAll.Click += new System.EventHandler(btmRemoveAll_Click);
            // 
            // btnRemove
            // 
            btnRemove.AutoSize = true;
            btnRemove.Image = (System.Drawing.Image)resources.GetObject("btnRemove.Image");
            btnRemove.Location = new System.Drawing.Point(162, 133);
            btnRemove.Name = "btnRemove";
            btnRemove.Size = new System.Drawing.Size(26, 26);
            btnRemove.TabIndex = 248;
            btnRemove.UseVisualStyleBackColor = true;
            btnRemove.Click += new System.EventHandler(btnRemove_Click);
            // 
            // btnAdd
            // 
            btnAdd.AutoSize = true;
            btnAdd.Image = (System.Drawing.Image)resources.GetObject("btnAdd.Image");
            btnAdd.Location = new System.Drawing.Point(162, 92);
            btnAdd.Name = "btnAdd";
            btnAdd.Size = new System.Drawing.Size(26, 26);
            btnAdd.TabIndex = 247;
            btnAdd.UseVisualStyleBackColor = true;
            btnAdd.Click += new System.EventHandler(btnAdd_Click);
            // 
            // btnAddAll
            // 
            btnAddAll.AutoSize = true;
            btnAddAll.Image = (System.Drawing.Image)resources.GetObject("btnAddAll.Image");
            btnAddAll.Location = new System.Drawing.Point(162, 67);
            btnAddAll.Name = "btnAddAll";
            btnAddAll.Size = new System.Drawing.Size(26, 26);
            btnAddAll.TabIndex = 246;
            btnAddAll.UseVisualStyleBackColor = true;
            btnAddAll.Click += new System.EventHandler(btnAddAll_Click);
            // 
            // lstUse
            // 
            lstUse.FormattingEnabled = true;
            lstUse.ItemHeight = 12;
            lstUse.Location = new System.Drawing.Point(191, 29);
            lstUse.Name = "lstUse";
            lstUse.ScrollAlwaysVisible = true;
            lstUse.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            lstUse.Size = new System.Drawing.Size(150, 184);
            lstUse.TabIndex = 245;
            // 
            // lstNonUse
            // 
            lstNonUse.FormattingEnabled = true;
            lstNonUse.ItemHeight = 12;
            lstNonUse.Location = new System.Drawing.Point(9, 29);
            lstNonUse.Name = "lstNonUse";
            lstNonUse.ScrollAlwaysVisible = true;
            lstNonUse.SelectionMode = System.Windows.Forms.SelectionMode.MultiSimple;
            lstNonUse.Size = new System.Drawing.Size(150, 184);
            lstNonUse.TabIndex = 244;
            // 
            // AgentAlmConfig
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.SystemColors.Control;
            ClientSize = new System.Drawing.Size(350, 263);
            Controls.Add(label4);
            Controls.Add(btnSave);
            Controls.Add(label1);
            Controls.Add(label28);
            Controls.Add(btmRemoveAll);
            Controls.Add(btnRemove);
            Controls.Add(btnAdd);
            Controls.Add(btnAddAll);
            Controls.Add(lstUse);
            Controls.Add(lstNonUse);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            IsOpened = true;
            Name = "AgentAlmConfig";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "알림메시지 수신 환경설정";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
