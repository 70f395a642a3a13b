/*
 * Shows the sample list and launches the chosen sample file. Double-clicking an entry, or pressing
 * Return, builds a path from the shared Application fields and the entry's FileName and passes it
 * to Process.Start; any failure is shown in a message box. Both handlers are attached by the lst
 * setter, which runs when the loaded markup calls Connect. SampleLayoutCategoryConverter turns
 * category values into display text.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;




namespace ProteusBasicElectronicsCourse
{
	[global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	[global::System.CodeDom.Compiler.GeneratedCode("PresentationBuildTasks", "4.0.0.0")]
	public class MainWindow : global::System.Windows.Window, global::System.Windows.Markup.IComponentConnector
	{

		public MainWindow()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Reuses the double-click handler; passing nulls is harmless because that handler reads
		/// neither argument.
		/// </summary>
		private void lst_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				lst_MouseDoubleClick(null, null);
			}
		}

		private void lst_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
		{
			// With nothing selected, the handler returns without doing anything.
			if (lst.SelectedItem == null)
			{
				return;
			}
			try
			{
				// Example: ProteusSamplesPath C:\Sim\Samples\, FileName Basic01 and IsVersion8
				// true give C:\Sim\Samples\Interactive Simulation\Animated
				// Circuits\Basic01.pdsprj. The call is bound at run time, and any exception from
				// it, such as for a missing file, lands in the catch.
				NewLateBinding.LateCall(null, typeof(Process), "Start", new object[] {
                    Operators.ConcatenateObject(((Application)System.Windows.Application.Current).ProteusSamplesPath + "Interactive Simulation\\Animated Circuits\\" + ((SampleLayout)lst.SelectedItem).FileName, Interaction.IIf(((Application)System.Windows.Application.Current).IsVersion8, ".pdsprj", ".dsn"))
                }, null, null, null, true);
			}
			catch (Exception ex)
			{
				ProjectData.SetProjectError(ex);
				Interaction.MsgBox(ex.Message + "\r\n\r\nPlease verify that Proteus is installed.", MsgBoxStyle.Critical, "Error");
				ProjectData.ClearProjectError();
			}
		}

		internal virtual System.Windows.Controls.ListBox lst
		{
			get
			{
				return this._lst;
			}
			// Detaches both handlers from the old list before attaching them to the new one, so
			// reassigning never leaves the old control wired or subscribes twice; Synchronized
			// locks the instance during the swap.
			[MethodImpl(MethodImplOptions.Synchronized)]
			set
			{
				System.Windows.Input.MouseButtonEventHandler value2 = new System.Windows.Input.MouseButtonEventHandler(this.lst_MouseDoubleClick);
				System.Windows.Input.KeyEventHandler value3 = new System.Windows.Input.KeyEventHandler(this.lst_KeyUp);
				if ((this._lst != null))
				{
					this._lst.MouseDoubleClick -= value2;
					this._lst.KeyUp -= value3;
				}
				this._lst = value;
				if ((this._lst != null))
				{
					this._lst.MouseDoubleClick += value2;
					this._lst.KeyUp += value3;
				}
			}
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		public void InitializeComponent()
		{
			if (this._contentLoaded)
			{
				return;
			}
			this._contentLoaded = true;
			System.Uri resourceLocater = new System.Uri("/ProteusBasicElectronicsCourse;component/mainwindow.xaml", System.UriKind.Relative);

			System.Windows.Application.LoadComponent(this, resourceLocater);
		}

		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		public void Connect(int connectionId, object target)
		{
			if (connectionId == 1)
			{
				this.lst = ((System.Windows.Controls.ListBox)(target));
			}
			else
			{
				this._contentLoaded = true;
			}
		}

		[global::System.Runtime.CompilerServices.AccessedThroughPropertyAttribute("lst")]
		private System.Windows.Controls.ListBox _lst;
		private bool _contentLoaded;
	}

	public class SampleLayoutCategoryConverter : global::System.Windows.Data.IValueConverter
	{
		/// <summary>
		/// The value must be a boxed SampleLayoutCategory, or the cast throws. Ohms_Law maps to a
		/// fixed text with an apostrophe; any other name has its underscores replaced by spaces, so
		/// Sequential_Logic_Circuits becomes Sequential Logic Circuits.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
		{
			SampleLayoutCategory SampleCategory = (SampleLayoutCategory)value;
			if (SampleCategory == SampleLayoutCategory.Ohms_Law)
			{
				return "Ohm's Law";
			}
			else
			{
				return Strings.Replace(Enum.GetName(typeof(SampleLayoutCategory), value), "_", " ");
			}
		}

		/// <summary>
		/// One-way only: it returns null instead of mapping text back to a category.
		/// </summary>
		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
		{
			return null;
		}
	}
}
