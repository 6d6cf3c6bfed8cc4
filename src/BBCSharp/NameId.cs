namespace BBCSharp {
    /// <summary>
    /// A caption and the value behind it, for list and combo sources.
    /// </summary>
    public class NameId {
        public NameId(string name, string id) {
            Name = name;
            Id = id;
        }

        public string Name { get; private set; }
        public string Id { get; private set; }
    }
}
