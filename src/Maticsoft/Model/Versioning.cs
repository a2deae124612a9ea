namespace Maticsoft.Model
{
    /// <summary>A released version of the program.</summary>
    public class Versioning
    {
        public int ID { get; set; }
        public string Version { get; set; }
    }

    /// <summary>A message for the users.</summary>
    public class News
    {
        public int ID { get; set; }
        public string NewsContent { get; set; }
    }
}
