namespace Help
{
	/// <summary>
	/// Window messages, as NativeMethods.MessageHandler takes them.
	/// </summary>
	internal enum WM
	{
		NULL = 0x0000
	}
}
