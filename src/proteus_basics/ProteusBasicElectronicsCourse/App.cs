/*
 * Starts the WPF application, finds the simulator's sample folder in the machine registry, and
 * builds the fixed list of sample circuits. The constructor attaches the Startup handler and
 * creates an empty collection. Main then sets the start-up page and calls Run, which raises
 * Startup before the main window is created. The Startup handler finds the folder first and fills
 * the list second. Both results live on the single Application instance: ProteusSamplesPath and
 * IsVersion8 are read later to build file paths, and SampleLayouts exposes the list. If no folder
 * can be found, the user is told and the application is ended.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media.Effects;
using System.Windows.Shapes;




namespace ProteusBasicElectronicsCourse
{
	/// <summary>
	/// Holds process-wide state for the course. Main creates one instance, and other code reaches
	/// it by casting Application.Current, so its public fields act as settings shared by all
	/// windows.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
	public class Application : global::System.Windows.Application
	{

		/// <summary>
		/// Prepares the instance before Run is called, so the handler and the collection both exist
		/// by the time the Startup event fires.
		/// </summary>
		public Application()
		{
			// Attached in the constructor so the handler is in place before Run raises Startup.
			this.Startup += this.Application_Startup;
			this.mSampleLayouts = new Collection<SampleLayout>();

			// Starting value only; GetProteusSamplesPath assigns IsVersion8 in both of its
			// branches before anything can throw, so once Startup completes the field reflects the
			// registry lookup.
			this.IsVersion8 = true;
		}

		/// <summary>
		/// Returns the same collection instance that the constructor created, typed as object. The
		/// setter casts back, so assigning anything other than a Collection&lt;SampleLayout&gt;
		/// throws InvalidCastException, while null passes the cast.
		/// </summary>
		public object SampleLayouts
		{
			get
			{
				return this.mSampleLayouts;
			}
			set
			{
				this.mSampleLayouts = (Collection<SampleLayout>)value;
			}
		}

		/// <summary>
		/// Holds entries in exactly the order InitialiseSampleLayouts adds them.
		/// </summary>
		private Collection<SampleLayout> mSampleLayouts;
		/// <summary>
		/// Folder that sample file names are appended to. Once set, it always ends with a backslash
		/// because both branches of GetProteusSamplesPath append one; for example, a registry Path
		/// of C:\Sim gives C:\Sim\Samples\.
		/// </summary>
		public string ProteusSamplesPath;
		/// <summary>
		/// Selects the extension that MainWindow appends to a sample name: .pdsprj when true, .dsn
		/// when false.
		/// </summary>
		public bool IsVersion8;

		/// <summary>
		/// Appends every sample once, in the order shown, to the collection the constructor
		/// created. Each entry carries a title, a description, a base file name with no folder or
		/// extension, and a category. The list is not cleared first, so calling this twice would
		/// list every sample twice.
		/// </summary>
		private void InitialiseSampleLayouts()
		{
			// Local alias for the field, so each Add goes into the same list that SampleLayouts
			// returns.
			Collection<SampleLayout> Collection = this.mSampleLayouts;
			// Example: FileName Basic01 later becomes ProteusSamplesPath + Interactive
			// Simulation\Animated Circuits\Basic01.pdsprj, or Basic01.dsn when IsVersion8 is
			// false. Each base name must therefore match a file in that folder, or opening it
			// fails with an error message.
			Collection.Add(new SampleLayout("Basic - Switch", "A switch is used to switch on and off a light-bulb.", "Basic01", SampleLayoutCategory.Basic));
			Collection.Add(new SampleLayout("Measuring Voltage", "Voltage over a battery and light-bulb are measured.", "Mvcr01", SampleLayoutCategory.Ohms_Law));
			Collection.Add(new SampleLayout("Measuring Current", "The use of an ammeter is demonstrated.", "Mvcr03", SampleLayoutCategory.Ohms_Law));
			Collection.Add(new SampleLayout("Measuring Voltage and Current", "The use of a voltmeter and ammeter are demonstrated.", "Mvcr04", SampleLayoutCategory.Ohms_Law));
			Collection.Add(new SampleLayout("Measuring Voltage, Current and Resistance - Ohm's Law", "Ohm's Law is demonstrated.", "Mvcr07", SampleLayoutCategory.Ohms_Law));
			// Category is set per entry and does not depend on the file name prefix: Basic02 is
			// filed under Ohms_Law, not Basic.
			Collection.Add(new SampleLayout("Variable Resistor", "A variable resistor (potentiometer) is used to demonstrate the effect of resistance on current flow.", "Basic02", SampleLayoutCategory.Ohms_Law));
			Collection.Add(new SampleLayout("Potentiometer", "A potentiometer is used to change the brightness of a light-bulb.", "Pcvc01", SampleLayoutCategory.Ohms_Law));
			Collection.Add(new SampleLayout("Series Resistors", "The effect of resistors in series is demonstrated.", "Basic03", SampleLayoutCategory.Ohms_Law));
			Collection.Add(new SampleLayout("Measuring Voltage - Series Resistors", "The function of series resistors as voltage dividers is demonstrated.", "Mvcr02", SampleLayoutCategory.Ohms_Law));
			Collection.Add(new SampleLayout("Potentiometer 2", "A potentiometer is used as a voltage divider to change to potential across a resistor.", "Pcvc02", SampleLayoutCategory.Ohms_Law));
			Collection.Add(new SampleLayout("Measuring Voltage - Summed Voltage", "The way series voltages are added is demonstrated.", "Mvcr06", SampleLayoutCategory.Ohms_Law));
			Collection.Add(new SampleLayout("Measuring Voltage - Potential Dividers", "The way resistors of different values divide current is demonstrated.", "Mvcr08", SampleLayoutCategory.Ohms_Law));
			Collection.Add(new SampleLayout("Measuring Voltage - Potential Dividers 2", "A potentiometer is added to the previous circuit to further demonstrate the concept.", "Mvcr09", SampleLayoutCategory.Ohms_Law));
			Collection.Add(new SampleLayout("Parallel Resistors", "The effect of resistors in parallel is demonstrated.", "Basic04", SampleLayoutCategory.Ohms_Law));
			Collection.Add(new SampleLayout("Measuring Current - Parallel Resistors", "The function of parallel resistors as current dividers is demonstrated.", "Mvcr05", SampleLayoutCategory.Ohms_Law));
			Collection.Add(new SampleLayout("Fuse", "The operation of a fuse is demonstrated.", "Basic07", SampleLayoutCategory.Ohms_Law));
			// Entries of one category are added one after another, so each category forms a single
			// contiguous run in the list.
			Collection.Add(new SampleLayout("Alternating Current - Basic", "An alternating current with an extremely slow frequency (alternating very slowly) is used to demonstrate alternating current", "AC01", SampleLayoutCategory.Alternating_Current));
			Collection.Add(new SampleLayout("Alternating Current with Resistors", "The effect of two resistors (used as potential dividers) is shown.", "AC02", SampleLayoutCategory.Alternating_Current));
			Collection.Add(new SampleLayout("Alternating Current - Transformer", "Using a transformer with alternating current to step-up or step-down the voltage is demonstrated.", "AC03", SampleLayoutCategory.Alternating_Current));
			Collection.Add(new SampleLayout("Capacitors - Basic", "A light-bulb connected in series with a capacitor is used to demonstrate the capacitor's operation.", "Caps01", SampleLayoutCategory.Capacitors));
			Collection.Add(new SampleLayout("Capacitors - Basic 2", "Switches are used to further demonstrate the operation of a capacitor.", "Caps02", SampleLayoutCategory.Capacitors));
			Collection.Add(new SampleLayout("Capacitors - Basic 3", "Voltmeters and ammeters are added to the previous circuit.", "Caps03", SampleLayoutCategory.Capacitors));
			Collection.Add(new SampleLayout("Diodes - Basic", "The function of a diode in forward-bias is demonstrated.", "Diode01", SampleLayoutCategory.Diodes));
			Collection.Add(new SampleLayout("Diodes - Basic 2", "The function of a diode in reverse-bias is demonstrated.", "Diode02", SampleLayoutCategory.Diodes));
			Collection.Add(new SampleLayout("Potentiometer and Diode", "A potentiometer connected to a diode, showing that no current will flow through a diode in reverse-bias irrelevant of voltage (ideally), is demonstrated.", "Pcvc03", SampleLayoutCategory.Diodes));
			Collection.Add(new SampleLayout("Potentiometer and Diode 2", "The diode in the previous circuit is now in forward-bias.", "Pcvc04", SampleLayoutCategory.Diodes));
			Collection.Add(new SampleLayout("Diodes - Alternating Current", "The effect of a diode on alternating current is demonstrated.", "Diode03", SampleLayoutCategory.Diodes));
			Collection.Add(new SampleLayout("Diodes - Alternating Current 2", "An ammeter is added to the previous circuit.", "Diode04", SampleLayoutCategory.Diodes));
			Collection.Add(new SampleLayout("Diodes - Alternating Current 3", "A voltmeter is placed over a diode in alternating current to further demonstrate the effect of the diode.", "Diode05", SampleLayoutCategory.Diodes));
			Collection.Add(new SampleLayout("Diodes - Alternating Current 4", "A capacitor is added to the previous circuit to help 'smooth' the voltage out.", "Diode06", SampleLayoutCategory.Diodes));
			Collection.Add(new SampleLayout("Diodes - Rectifier", "The use of diodes to rectify alternating current is demonstrated.", "Diode07", SampleLayoutCategory.Diodes));
			Collection.Add(new SampleLayout("Diodes - Rectifier 2", "A capacitor is added to the previous circuit, to help 'smooth' the voltage.", "Diode08", SampleLayoutCategory.Diodes));
			Collection.Add(new SampleLayout("Diodes - Centre Tapping", "Rectification using a 'centre tap' is demonstrated.", "Diode09", SampleLayoutCategory.Diodes));
			Collection.Add(new SampleLayout("Diodes - Centre Tapping 2", "A capacitor is added to the previous circuit, to help 'smooth' the voltage..", "Diode10", SampleLayoutCategory.Diodes));
			Collection.Add(new SampleLayout("Transistors - Basic", "The basic operation of a transistor as a switch is demonstrated.", "Tran01", SampleLayoutCategory.Transistors));
			Collection.Add(new SampleLayout("Transistors - Basic 2", "The basic operation of a transistor and it's base is demonstrated.", "Tran02", SampleLayoutCategory.Transistors));
			Collection.Add(new SampleLayout("Transistors - Basic 3", "A potentiometer is connected to a transistor's base to demonstrate it's operation.", "Tran03", SampleLayoutCategory.Transistors));
			Collection.Add(new SampleLayout("Transistors - Relay", "A transistor, with a potentiometer connected to it's base, is used to switch on a relay (switching on an auxilliary circuit).", "Tran04", SampleLayoutCategory.Transistors));
			Collection.Add(new SampleLayout("Transistors - Basic 4", "A capacitor is connected to a transistor's base to demonstrate it's operation.", "Tran05", SampleLayoutCategory.Transistors));
			Collection.Add(new SampleLayout("Transistors - Basic 5", "A capacitor is connected to a transistor's base to demonstrate it's operation, and a 'Reset' switch is included in the circuit.", "Tran06", SampleLayoutCategory.Transistors));
			Collection.Add(new SampleLayout("Transistors - Basic 6", "A potentiometer is added to the previous circuit to allow the charging time of the capacitor to be varied.", "Tran07", SampleLayoutCategory.Transistors));
			Collection.Add(new SampleLayout("Op-Amps - Basic", "The operation of an op-amp is introduced.", "Opamp01", SampleLayoutCategory.OpAmps));
			Collection.Add(new SampleLayout("Op-Amps - Gain", "The amplification characteristic of an op-amp is demonstrated.", "Opamp02", SampleLayoutCategory.OpAmps));
			Collection.Add(new SampleLayout("Op-Amps - Negative Feedback", "The effect of connecting the output to the non-inverting input of the op-amp is demonstrated.", "Opamp03", SampleLayoutCategory.OpAmps));
			Collection.Add(new SampleLayout("Op-Amps - Negative Feedback Gain", "Gain in negative-feedback operation is demonstrated.", "Opamp04", SampleLayoutCategory.OpAmps));
			Collection.Add(new SampleLayout("Op-Amps - Inversion", "The use of an op-amp to invert current is demonstrated.", "Opamp05", SampleLayoutCategory.OpAmps));
			Collection.Add(new SampleLayout("Op-Amps - Inversion Gain", "Gain in inversion operation is demonstrated.", "Opamp06", SampleLayoutCategory.OpAmps));
			Collection.Add(new SampleLayout("Logic Gates - And", "The 'And' logic gate is demonstrated.", "Comb01", SampleLayoutCategory.Logic_Gates));
			Collection.Add(new SampleLayout("Logic Gates - Or", "The 'Or' logic gate is demonstrated.", "Comb02", SampleLayoutCategory.Logic_Gates));
			Collection.Add(new SampleLayout("Logic Gates - Not", "The 'Not' logic gate is demonstrated.", "Comb03", SampleLayoutCategory.Logic_Gates));
			Collection.Add(new SampleLayout("Logic Gates - Nand", "The 'Nand' logic gate (and how it is simply an 'And' gate combined with a 'Not' gate) is demonstrated.", "Comb04", SampleLayoutCategory.Logic_Gates));
			Collection.Add(new SampleLayout("Logic Gates - Nor", "The 'Nor' logic gate is demonstrated.", "Comb05", SampleLayoutCategory.Logic_Gates));
			Collection.Add(new SampleLayout("Logic Gates - Exclusive Or", "The 'Xor' logic gate is demonstrated.", "Comb06", SampleLayoutCategory.Logic_Gates));
			Collection.Add(new SampleLayout("RS Flip-Flop", "The use of two 'Nand' gates to create a 'Reset-Set Flip-Flop', which is the simplest circuit to exhibit memory behaviour, is demonstrated.", "Seq01", SampleLayoutCategory.Sequential_Logic_Circuits));
			Collection.Add(new SampleLayout("D Type Flip Flop", "The operation of a D Type Flip Flop is demonstrated.", "Seq02", SampleLayoutCategory.Sequential_Logic_Circuits));
			Collection.Add(new SampleLayout("J-K Type Flip Flop", "The operation of a J-K Flip Flop is demonstrated.", "Seq03", SampleLayoutCategory.Sequential_Logic_Circuits));
			Collection.Add(new SampleLayout("D Type Flip Flop - Shift Register", "The method of connecting D Type Flip Flops to create a shift-register is demonstrated.", "Seq04", SampleLayoutCategory.Sequential_Logic_Circuits));
			Collection.Add(new SampleLayout("D Type Flip Flop - Binary Counter", "The method of connecting D Type Flip Flops to create a binary counter is demonstrated.", "Seq05", SampleLayoutCategory.Sequential_Logic_Circuits));
			// Base names need not follow the prefix-plus-number pattern; Traffic, Lissajous,
			// LM3914, Counter and TTLClock are used as they stand.
			Collection.Add(new SampleLayout("Traffic Light", "Two D Type Flip Flops and an 'And' gate are used to control a traffic light.", "Traffic", SampleLayoutCategory.Sequential_Logic_Circuits));
			Collection.Add(new SampleLayout("Inductor Capacitor Oscillator", "A basic natural resonance oscillator is demonstrated.", "Osc01", SampleLayoutCategory.Oscillators));
			Collection.Add(new SampleLayout("Oscillators - Astable Multivibrator", "An Astable Multivibrator oscillator is demonstrated.", "Osc02", SampleLayoutCategory.Oscillators));
			Collection.Add(new SampleLayout("555 Oscillator", "An oscillator built using a 555 IC is demonstrated.", "Osc03", SampleLayoutCategory.Oscillators));
			Collection.Add(new SampleLayout("Oscillators - Oscilloscope", "The virtual oscilloscope is demonstrated using a 555 oscillator.", "Osc04", SampleLayoutCategory.Oscillators));
			Collection.Add(new SampleLayout("Inductors - Basic", "The function of an inductor is demonstrated.", "Indrel01", SampleLayoutCategory.Miscellaneous));
			Collection.Add(new SampleLayout("Relays", "The operation of a relay is demonstrated.", "Indrel02", SampleLayoutCategory.Miscellaneous));
			Collection.Add(new SampleLayout("Relays 2", "A potentiometer is added to the previous circuit, to show the cut-off voltage of the relay.", "Indrel03", SampleLayoutCategory.Miscellaneous));
			Collection.Add(new SampleLayout("2-Way Light Switches", "The way that 2-way light switches work (where two switches are used to control one light, such as at the top and bottom of a stairwell) is demonstrated.", "Basic05", SampleLayoutCategory.Miscellaneous));
			Collection.Add(new SampleLayout("DPDT Switch", "The use of a double-pole-double-throw (DPDT) switch to control motor direction is demonstrated.", "Basic06", SampleLayoutCategory.Miscellaneous));
			Collection.Add(new SampleLayout("Internal Resistance", "The simulation of the internal resistance of a battery is demonstrated.", "Intres01", SampleLayoutCategory.Miscellaneous));
			Collection.Add(new SampleLayout("Internal Resistance 2", "The simulation of the internal resistance of a battery in short-circuit is demonstrated.", "Intres02", SampleLayoutCategory.Miscellaneous));
			Collection.Add(new SampleLayout("Lissajous Figures", "This circuit demonstrates how Lissajous figures can be produced by driving an oscilloscope in X-Y mode.", "Lissajous", SampleLayoutCategory.Miscellaneous));
			Collection.Add(new SampleLayout("LM3914 Bargraph Driver", "This circuit demonstates a complex analogue simulation.", "LM3914", SampleLayoutCategory.Miscellaneous));
			Collection.Add(new SampleLayout("Counter", "A clock signal and 74LS390's are used to build a counter.", "Counter", SampleLayoutCategory.Miscellaneous));
			Collection.Add(new SampleLayout("Digital Clock", "An interactive digital clock is simulated.", "TTLClock", SampleLayoutCategory.Miscellaneous));
		}
		/// <summary>
		/// Sets ProteusSamplesPath and IsVersion8 from HKEY_LOCAL_MACHINE. The first three keys are
		/// tried in order; if one opens, its ProgramData value is used directly. Otherwise three
		/// more keys are tried, the last subkey name after sorting is taken as the installed
		/// release, and that subkey's Path value is used. Every failure, including a folder that
		/// does not exist on disk, becomes an exception handled in one catch.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.NoOptimization)]

		private void GetProteusSamplesPath()
		{
			// Each check below throws a bare Exception only to reach the shared catch, which
			// reports the problem and ends the application.
			try
			{
				Microsoft.Win32.RegistryKey RegKey = null;
				if (RegKey == null)
				{
					// OpenSubKey returns null for a missing key, so each following null check
					// moves the search on to the next key; the first key that opens wins.
					RegKey = My.MyWpfExtension.Computer.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Labcenter Electronics\\Proteus 8 Professional");
				}
				if (RegKey == null)
				{
					RegKey = My.MyWpfExtension.Computer.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Labcenter Electronics\\Proteus 8 Demonstration");
				}
				if (RegKey == null)
				{
					RegKey = My.MyWpfExtension.Computer.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Labcenter Electronics\\Proteus 8 Lite");
				}
				// Any of the first three keys selects the .pdsprj layout. Samples\ is appended
				// with no separator, so the ProgramData value is expected to end with one already.
				if (RegKey != null)
				{
					IsVersion8 = true;
					ProteusSamplesPath = (RegKey.GetValue("ProgramData") + "Samples\\");
				}
				else
				{
					// Set before the fallback search, so the .dsn extension is used whenever this
					// branch succeeds.
					IsVersion8 = false;
					if (RegKey == null)
					{
						RegKey = My.MyWpfExtension.Computer.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Labcenter Electronics\\Proteus Professional");
					}
					if (RegKey == null)
					{
						RegKey = My.MyWpfExtension.Computer.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Labcenter Electronics\\Proteus Demonstration");
					}
					if (RegKey == null)
					{
						RegKey = My.MyWpfExtension.Computer.Registry.LocalMachine.OpenSubKey("SOFTWARE\\Labcenter Electronics\\Proteus Lite");
					}
					// None of the six keys exists, which is treated as no installation.
					if (RegKey == null)
					{
						throw new Exception();
					}
					string[] Versions = RegKey.GetSubKeyNames();
					// UBound returns -1 for an empty array, so a key with no subkeys is reported
					// as not installed instead of indexing out of range.
					if (Information.UBound(Versions) == -1)
					{
						throw new Exception();
					}
					Array.Sort(Versions);
					// After sorting, the last name is chosen; for example, subkeys {7.1, 7.5} give
					// 7.5, which is then opened under the fallback key.
					string CurrentVersion = Versions[Information.UBound(Versions)];
					RegKey = RegKey.OpenSubKey(CurrentVersion);
					// A null here means the chosen subkey could not be opened.
					if (RegKey == null)
					{
						throw new Exception();
					}
					// A separator is inserted before Samples here, so a Path value of C:\Sim
					// yields C:\Sim\Samples\.
					ProteusSamplesPath = Conversions.ToString(RegKey.GetValue("Path")) + "\\Samples\\";
				}
				// Both branches end at this check, so a path that was built but is absent on disk
				// is treated the same as a missing installation.
				if (!Directory.Exists(ProteusSamplesPath))
				{
					throw new Exception();
				}
			}
			catch (Exception ex)
			{
				// Records the exception in the VB Err state, shows a critical message box, then
				// calls EndApp to end the application, so Startup never reaches
				// InitialiseSampleLayouts and no window is opened.
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox("Could not locate the Proteus samples folder. Please verify that Proteus is installed.", MsgBoxStyle.Critical, "Error");
				ProjectData.EndApp();
				ProjectData.ClearProjectError();
			}
		}

		/// <summary>
		/// Runs once, when Run raises Startup. The path is resolved first, so a failed lookup ends
		/// the application before any list is built.
		/// </summary>
		private void Application_Startup(object sender, StartupEventArgs e)
		{
			GetProteusSamplesPath();
			InitialiseSampleLayouts();
		}

		/// <summary>
		/// Sets only StartupUri. Run creates MainWindow from it after the Startup handlers finish,
		/// so the window sees a resolved path and a filled list.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public void InitializeComponent()
		{
			this.StartupUri = new System.Uri("MainWindow.xaml", System.UriKind.Relative);

		}

		/// <summary>
		/// Application Entry Point.
		/// </summary>
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.STAThreadAttribute()]
		public static void Main()
		{
			ProteusBasicElectronicsCourse.Application app = new ProteusBasicElectronicsCourse.Application();
			// Must come before Run so that StartupUri is set when the application starts.
			app.InitializeComponent();
			// Blocks until the application shuts down.
			app.Run();
		}

		/// <summary>
		/// Builds a new AssemblyInfo for the executing assembly on every read; nothing is cached.
		/// </summary>
		internal global::Microsoft.VisualBasic.ApplicationServices.AssemblyInfo Info
		{
			[System.Diagnostics.DebuggerHidden()]
			get
			{
				return new global::Microsoft.VisualBasic.ApplicationServices.AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly());
			}
		}
	}
}
