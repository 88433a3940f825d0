/*
 * Collects a password twice in a modal form; OK is enabled only while both trimmed entries match
 * and are non-empty, and clicking it copies the trimmed password into securePassword, blanks both
 * boxes and closes with DialogResult.OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Security;
using System.Windows.Forms;

public sealed class PasswordDialog : Form
{
	public SecureString securePassword = new SecureString();

	private IContainer components;

	private Label labelPassword;

	private TextBox textBoxPassword;

	private Button buttonOk;

	private TextBox textBoxConfirm;

	private Label labelConfirm;

	public PasswordDialog()
	{
		securePassword.Clear();
		InitializeComponent();
		// Runs once so that OK starts disabled while both boxes are empty.
		CheckConfirm();
	}

	private void TextBoxValue_TextChanged(object sender, EventArgs e)
	{
		CheckConfirm();
	}

	private void CheckConfirm()
	{
		// Whitespace-only entries keep OK disabled, and "abc " and " abc" count as matching.
		buttonOk.Enabled = textBoxPassword.Text.Trim().Length > 0 && textBoxPassword.Text.Trim() == textBoxConfirm.Text.Trim();
	}

	private void ButtonOk_Click(object sender, EventArgs e)
	{
		securePassword.Clear();
		string text = textBoxPassword.Text.Trim();
		for (int i = 0; i < text.Length; i++)
		{
			char c = text[i];
			securePassword.AppendChar(c);
		}
		textBoxConfirm.Text = (textBoxPassword.Text = string.Empty);
		base.DialogResult = DialogResult.OK;
		Close();
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		if (disposing)
		{
			// The SecureString is disposed along with the form, so callers must read it first.
			securePassword?.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
		this.labelPassword = new System.Windows.Forms.Label();
		this.textBoxPassword = new System.Windows.Forms.TextBox();
		this.buttonOk = new System.Windows.Forms.Button();
		this.textBoxConfirm = new System.Windows.Forms.TextBox();
		this.labelConfirm = new System.Windows.Forms.Label();
		base.SuspendLayout();
		this.labelPassword.AutoSize = true;
		this.labelPassword.Location = new System.Drawing.Point(56, 18);
		this.labelPassword.Name = ResourceStrings.GetString(-1201126940);
		this.labelPassword.Size = new System.Drawing.Size(66, 13);
		this.labelPassword.TabIndex = 0;
		this.labelPassword.Text = ResourceStrings.GetString(-1201117143);
		this.textBoxPassword.Location = new System.Drawing.Point(125, 15);
		this.textBoxPassword.Name = ResourceStrings.GetString(-1201117130);
		this.textBoxPassword.Size = new System.Drawing.Size(195, 21);
		this.textBoxPassword.TabIndex = 1;
		this.textBoxPassword.UseSystemPasswordChar = true;
		this.textBoxPassword.TextChanged += new System.EventHandler(delegate(object sender, EventArgs e)
		{
			CheckConfirm();
		});
		this.buttonOk.Location = new System.Drawing.Point(123, 85);
		this.buttonOk.Name = ResourceStrings.GetString(-1201116985);
		this.buttonOk.Size = new System.Drawing.Size(87, 25);
		this.buttonOk.TabIndex = 4;
		this.buttonOk.Text = ResourceStrings.GetString(-1201116970);
		this.buttonOk.UseVisualStyleBackColor = true;
		this.buttonOk.Click += new System.EventHandler(ButtonOk_Click);
		this.textBoxConfirm.Location = new System.Drawing.Point(125, 49);
		this.textBoxConfirm.Name = ResourceStrings.GetString(-1201116948);
		this.textBoxConfirm.Size = new System.Drawing.Size(195, 21);
		this.textBoxConfirm.TabIndex = 3;
		this.textBoxConfirm.UseSystemPasswordChar = true;
		this.textBoxConfirm.TextChanged += new System.EventHandler(TextBoxValue_TextChanged);
		this.labelConfirm.AutoSize = true;
		this.labelConfirm.Location = new System.Drawing.Point(7, 52);
		this.labelConfirm.Name = ResourceStrings.GetString(-1201127015);
		this.labelConfirm.Size = new System.Drawing.Size(115, 13);
		this.labelConfirm.TabIndex = 2;
		this.labelConfirm.Text = ResourceStrings.GetString(-1201116931);
		base.AcceptButton = this.buttonOk;
		base.AutoScaleDimensions = new System.Drawing.SizeF(7f, 13f);
		base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		base.ClientSize = new System.Drawing.Size(332, 122);
		base.Controls.Add(this.textBoxConfirm);
		base.Controls.Add(this.labelConfirm);
		base.Controls.Add(this.buttonOk);
		base.Controls.Add(this.textBoxPassword);
		base.Controls.Add(this.labelPassword);
		base.Font = new System.Drawing.Font(ResourceStrings.GetString(-1201126426), 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
		base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
		base.MaximizeBox = false;
		base.MinimizeBox = false;
		base.Name = ResourceStrings.GetString(-1201117054);
		base.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
		this.Text = ResourceStrings.GetString(-1201117012);
		base.ResumeLayout(performLayout: false);
		base.PerformLayout();
	}
}
