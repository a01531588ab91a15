/*
 * Pairs a property name with the filter text applied to it in a grid.
 */
namespace QuadeRio.Shared
{
    public class GridFilterChangeArgs
    {
        public string PropName { get; set; }

        public string Filter { get; set; }

    }


}
