/*
 * Dialog that moves one patient into a different group. The constructor fills a drop-down with
 * every group from CUsrMgr except the patient's current one and selects the first. OK passes the
 * chosen name and the stored patient id to CUsrMgr.MoveUsrGroup, then closes with DialogResult.OK.
 * NewGroup reads the same combo text, so a caller can learn the target group after OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EdfLogic;
using UserMgr;
using DmSpLocalizationMgr;

namespace Dravevex
{
	public class CMoveGroupForm : CBaseForm
	{
		private Label labelInfo;
		private ComboBox comboBoxGroupList;
		private Button buttonOk;
		private Button buttonCancel;
		public string NewGroup
		{
			get { return comboBoxGroupList.Text; }
		}
		private int m_patientId = 0;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// InitializeComponent must run first, because InitData and InitFont write to the controls
		/// it creates.
		/// </summary>
		public CMoveGroupForm(string groupName, int patientId)
		{
			InitializeComponent();
			m_patientId = patientId;
			InitData(groupName);
			InitFont();
		}

		protected override void InitMultiCtl()
		{
			this.Text = DmLanguage.LoadString("movetogroup");
			labelInfo.Text = DmLanguage.LoadString("choosegroup");
			buttonOk.Text = DmLanguage.LoadString("ok");
			buttonCancel.Text = DmLanguage.LoadString("cancel");
		}

		private void InitFont()
		{
			labelInfo.Font = DmFont.defaultFont_9F;
			buttonOk.Font = DmFont.defaultFont_9F;
			buttonCancel.Font = DmFont.defaultFont_9F;
		}

		private void InitData(string groupName)
		{
			CUsrMgr usrMgr = new CUsrMgr();
			List<string> grpList = usrMgr.GetGroupList();
			foreach (string grp in grpList)
			{
				// Skips the patient's current group. If that is the only group, the list stays
				// empty and nothing is selected.
				if (grp != groupName)
				{
					comboBoxGroupList.Items.Add(grp);
				}
			}
			if (comboBoxGroupList.Items.Count > 0)
			{
				comboBoxGroupList.SelectedIndex = 0;
			}
		}

		private void buttonOk_Click(object sender, EventArgs e)
		{
			CUsrMgr usrMgr = new CUsrMgr();
			// The move happens here, at once; Cancel closes without this call, so nothing changes.
			usrMgr.MoveUsrGroup(m_patientId, comboBoxGroupList.Text);
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void buttonCancel_Click(object sender, EventArgs e)
		{
			this.Close();
		}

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
			this.labelInfo = new System.Windows.Forms.Label();
			this.comboBoxGroupList = new System.Windows.Forms.ComboBox();
			this.buttonOk = new System.Windows.Forms.Button();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// labelInfo
			// 
			this.labelInfo.AutoSize = true;
			this.labelInfo.Location = new System.Drawing.Point(26, 19);
			this.labelInfo.Name = "labelInfo";
			this.labelInfo.Size = new System.Drawing.Size(0, 12);
			this.labelInfo.TabIndex = 0;
			// 
			// comboBoxGroupList
			// 
			this.comboBoxGroupList.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBoxGroupList.FormattingEnabled = true;
			this.comboBoxGroupList.Location = new System.Drawing.Point(28, 47);
			this.comboBoxGroupList.Name = "comboBoxGroupList";
			this.comboBoxGroupList.Size = new System.Drawing.Size(408, 20);
			this.comboBoxGroupList.TabIndex = 1;
			// 
			// buttonOk
			// 
			this.buttonOk.Location = new System.Drawing.Point(277, 111);
			this.buttonOk.Name = "buttonOk";
			this.buttonOk.Size = new System.Drawing.Size(75, 23);
			this.buttonOk.TabIndex = 2;
			this.buttonOk.Text = "确定";
			this.buttonOk.UseVisualStyleBackColor = true;
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Location = new System.Drawing.Point(361, 111);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(75, 23);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "取消";
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// CMoveGroupForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(455, 161);
			this.Controls.Add(this.buttonCancel);
			this.Controls.Add(this.buttonOk);
			this.Controls.Add(this.comboBoxGroupList);
			this.Controls.Add(this.labelInfo);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CMoveGroupForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "CMoveGroupForm";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
