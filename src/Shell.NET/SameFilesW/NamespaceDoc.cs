namespace Shell.NET.SameFilesW
{
	/// <summary>
	/// Class that documents the namespace.
	/// </summary>
	/// <remarks>A windows form that looks for identical blocks of text
	/// in text files, and reports which are the identical and the different files.</remarks>
	/// <history date="05/11/2004">Created.</history>
	class NamespaceDoc {}
}
