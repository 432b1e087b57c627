namespace DallaRia.WindowsApp.Licensing
{
	/// <summary>
	/// Unknown comes first, so it is the default value.
	/// </summary>
	internal enum LicenseType
	{
		Unknown,
		Evaluation,
		Free,
		Standard
	}
}
