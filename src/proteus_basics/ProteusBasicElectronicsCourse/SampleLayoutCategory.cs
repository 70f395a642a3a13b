/*
 * Lists the groups a SampleLayout can be filed under through Category.
 */
namespace ProteusBasicElectronicsCourse
{
	public enum SampleLayoutCategory
	{
		Basic,
		Ohms_Law,
		Alternating_Current,
		Capacitors,
		Diodes,
		Transistors,
		OpAmps,
		Logic_Gates,
		Sequential_Logic_Circuits,
		Oscillators,
		Miscellaneous
	}
}
