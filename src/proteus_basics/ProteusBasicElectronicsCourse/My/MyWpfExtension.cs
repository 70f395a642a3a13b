/*
 * Exposes one static Computer property from the Microsoft.VisualBasic library, backed by a single
 * shared provider field.
 */
namespace ProteusBasicElectronicsCourse.My
{
	[global::Microsoft.VisualBasic.HideModuleNameAttribute()]
	internal sealed class MyWpfExtension
	{
		private static readonly MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.Devices.Computer> s_Computer = new MyProject.ThreadSafeObjectProvider<global::Microsoft.VisualBasic.Devices.Computer>();

		internal static global::Microsoft.VisualBasic.Devices.Computer Computer
		{
			get
			{
				// Every read of Computer goes through the same static provider.
				return s_Computer.GetInstance;
			}
		}
	}
}
