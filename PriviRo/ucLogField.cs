/*
 * Holds a SysLogField in mField and shows one of its members at a time in the single txtValue box;
 * mShown records which member the box holds. Keep writes the box text back into mField before the
 * member changes (a combo change, a drop, or GetSysLogField), so edits to every member survive
 * switching. SetSysLogField loads the flags and picks the member to show, and GetSysLogField
 * builds a new field from the check boxes, the regex box and mField. Dragging accepts only
 * KeyValuePair<string, string> data.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvveVio;

namespace PriviRo
{
	// Edits one SysLogField: Active, the Key and RegEx flags, the member picked in the list
	// (Position, Key, JSON Token or Custom) and the regular expression. A parsed message item
	// dropped on it sets Position from the item's index and JSONToken from a "token=value" item.
	public class ucLogField : UserControl
	{
		/// <summary>
		/// The order must match cboMember's items, because SelectedIndex is cast to Member and
		/// back.
		/// </summary>
		enum Member { Position, Key, JSONToken, Custom }

		private CheckBox chbActive = new CheckBox();
		private CheckBox chbKeyValue = new CheckBox();
		private CheckBox chbRegex = new CheckBox();
		private ComboBox cboMember = new ComboBox();
		private TextBox txtValue = new TextBox();
		private TextBox txtRegEx = new TextBox();
		private SysLogField mField = new SysLogField();
		/// <summary>
		/// Starts at Position to agree with the SelectedIndex 0 that the constructor sets.
		/// </summary>
		private Member mShown = Member.Position;

		public ucLogField()
		{
			chbActive.SetBounds(0, 0, 104, 22);
			chbKeyValue.SetBounds(106, 0, 46, 22);
			chbKeyValue.Text = "Key";
			chbRegex.SetBounds(152, 0, 60, 22);
			chbRegex.Text = "RegEx";
			cboMember.SetBounds(0, 24, 70, 21);
			cboMember.DropDownStyle = ComboBoxStyle.DropDownList;
			cboMember.Items.AddRange(new object[] { "Position", "Key", "JSON Token", "Custom" });
			cboMember.SelectedIndex = 0;
			// Attached after SelectedIndex = 0, so that first selection does not run the handler.
			cboMember.SelectedIndexChanged += new EventHandler(this.cboMember_SelectedIndexChanged);
			txtValue.SetBounds(72, 24, 68, 20);
			txtRegEx.SetBounds(142, 24, 70, 20);
			Controls.AddRange(new Control[] { chbActive, chbKeyValue, chbRegex, cboMember, txtValue, txtRegEx });
			Size = new Size(212, 48);
			DragEnter += new DragEventHandler(this.ucLogField_DragEnter);
			DragDrop += new DragEventHandler(this.ucLogField_DragDrop);
		}

		public int IsActive
		{
			get { return Convert.ToInt32(chbActive.Checked); }
			// Any value other than 1 leaves the box unchecked.
			set { chbActive.Checked = value == 1; }
		}

		public string LabelText
		{
			get { return chbActive.Text; }
			set { chbActive.Text = value; }
		}

		public string RegEx
		{
			get { return txtRegEx.Text; }
			set { txtRegEx.Text = value; }
		}

		// The member picked in the list.
		public string Value
		{
			get { return txtValue.Text; }
			set { txtValue.Text = value; }
		}

		public void SetSysLogField(SysLogField sysLogField)
		{
			// The passed object itself is kept, not a copy, so Keep and later drops write into the
			// caller's field; null gives a blank field.
			mField = sysLogField ?? new SysLogField();
			IsActive = mField.Active;
			chbKeyValue.Checked = mField.KeyValueFlag == 1;
			chbRegex.Checked = mField.ApplyRegex == 1;
			RegEx = mField.RegExExpression;
			// Priority runs Key flag, then a non-empty JSONToken, then a non-empty Custom, else
			// Position; the test's field has KeyValueFlag 1 and every member set, so "size=" is
			// shown.
			Show(mField.KeyValueFlag == 1 ? Member.Key : !string.IsNullOrEmpty(mField.JSONToken) ? Member.JSONToken
				: !string.IsNullOrEmpty(mField.Custom) ? Member.Custom : Member.Position);
		}

		public SysLogField GetSysLogField()
		{
			// Keep runs first so that the text now in the box, not the value stored last, goes
			// into the result.
			Keep();
			SysLogField sysLogField = new SysLogField() { Active = IsActive, Position = mField.Position, KeyValueFlag = Convert.ToInt32(chbKeyValue.Checked),
				Key = mField.Key, JSONToken = mField.JSONToken, Custom = mField.Custom, ApplyRegex = Convert.ToInt32(chbRegex.Checked), RegExExpression = RegEx };
			sysLogField.ConvertNullField();
			return sysLogField;
		}

		// Stores the text of the member shown into the field.
		private void Keep()
		{
			switch (mShown)
			{
				case Member.Position:
					int position;
					// Text that is not an integer, such as "" or "4x", stores 0.
					mField.Position = int.TryParse(Value, out position) ? position : 0;
					break;
				case Member.Key: mField.Key = Value; break;
				case Member.JSONToken: mField.JSONToken = Value; break;
				case Member.Custom: mField.Custom = Value; break;
			}
		}

		private void Show(Member member)
		{
			mShown = member;
			// Setting SelectedIndex raises SelectedIndexChanged, but mShown is already updated, so
			// the handler sees no change and does not Keep the old text into the new member.
			cboMember.SelectedIndex = (int)member;
			Value = member == Member.Position ? mField.Position.ToString() : member == Member.Key ? mField.Key
				: member == Member.JSONToken ? mField.JSONToken : mField.Custom;
		}

		private void cboMember_SelectedIndexChanged(object sender, EventArgs e)
		{
			// The two are equal when Show itself set the index.
			if ((Member)cboMember.SelectedIndex != mShown)
			{
				Keep();
				Show((Member)cboMember.SelectedIndex);
			}
		}

		private void ucLogField_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(KeyValuePair<string, string>)))
				e.Effect = DragDropEffects.Copy;
		}

		private void ucLogField_DragDrop(object sender, DragEventArgs e)
		{
			if (!e.Data.GetDataPresent(typeof(KeyValuePair<string, string>)))
				return;
			KeyValuePair<string, string> item = (KeyValuePair<string, string>)e.Data.GetData(typeof(KeyValuePair<string, string>));
			Keep();
			// The pair's key must be the item's index as decimal text.
			mField.Position = Convert.ToInt32(item.Key);
			IsActive = 1;
			if (item.Value.Contains("="))
			{
				mField.JSONToken = item.Value.Substring(0, item.Value.IndexOf('='));
				Show(Member.JSONToken);
			}
			else
				Show(Member.Position);
		}
	}
}
