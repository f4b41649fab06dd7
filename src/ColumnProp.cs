namespace CEQuery
{
    /// <summary>
    /// A column's properties beyond the grid's cells, edited in CreateTable's property grid.
    /// </summary>
    public class ColumnProp
    {
        public ColumnProp()
        {
            this.IdentitySeed = 1;
            this.IdentityIncrement = 1;
        }

        public int Precision { get; set; }

        public int Scale { get; set; }

        public bool Identity { get; set; }

        public int IdentitySeed { get; set; }

        public int IdentityIncrement { get; set; }

        public string DefaultValue { get; set; }
    }
}
