/*
 * Holds one sample's name, description, file name and category, set once in the constructor and
 * read-only afterwards.
 */
namespace ProteusBasicElectronicsCourse
{
	public class SampleLayout
	{
		/// <summary>
		/// Arguments are stored exactly as given; nulls and empty strings pass unchecked.
		/// </summary>
		public SampleLayout(string name, string description, string fileName, SampleLayoutCategory category)
		{
			this.Name = name;
			this.Description = description;
			this.FileName = fileName;
			this.Category = category;
		}

		public string Name { get; }
		public string Description { get; }
		public string FileName { get; }
		public SampleLayoutCategory Category { get; }
	}
}
