/*
 * Extends the WinForms text box with a native cue banner and optional select-all on entry.
 * PromptText is trimmed and sent to the edit control through EM_SETCUEBANNER, and is sent again
 * once the control is created.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

#pragma warning disable 1591

public sealed class PlaceholderTextBox : TextBox
{
	private const int EM_SETCUEBANNER = 0x1501;

	[DllImport("user32", CharSet = CharSet.Unicode, EntryPoint = "SendMessage")]
	private static extern bool SendMessage(IntPtr hWnd, int msg, IntPtr wParam, [MarshalAs(UnmanagedType.LPWStr)] string lParam);

	private bool selectAllOnFocus = true;

	private string promptText = string.Empty;

	public PlaceholderTextBox()
	{
	}

	[Browsable(true)]
	[EditorBrowsable(EditorBrowsableState.Always)]
	[Category("Appearance")]
	[Description("The prompt text to display when there is nothing in the Text property.")]
	public string PromptText
	{
		get
		{
			return promptText;
		}
		set
		{
			// Trimming turns a whitespace-only prompt into an empty one.
			promptText = value.Trim();
			UpdatePrompt();
		}
	}

	[Browsable(true)]
	[EditorBrowsable(EditorBrowsableState.Always)]
	[Category("Behavior")]
	[Description("Automatically select the text when control receives the focus.")]
	public bool SelectAllOnFocus
	{
		get
		{
			return selectAllOnFocus;
		}
		set
		{
			selectAllOnFocus = value;
		}
	}

	protected override void OnEnter(EventArgs e)
	{
		// An empty box gets a caret and no selection.
		if (base.Text.Length > 0 && selectAllOnFocus)
		{
			SelectAll();
		}
		base.OnEnter(e);
	}

	protected override void OnCreateControl()
	{
		base.OnCreateControl();
		// Re-sent so a prompt set before the native window existed still reaches it.
		UpdatePrompt();
	}

	private void UpdatePrompt()
	{
		try
		{
			// A zero wParam makes the edit control hide the banner while it has focus, even when
			// empty.
			SendMessage(base.Handle, EM_SETCUEBANNER, IntPtr.Zero, promptText);
		}
		catch (EntryPointNotFoundException)
		{
			// Mono has no user32 SendMessage: the prompt is kept but not drawn.
		}
	}
}
