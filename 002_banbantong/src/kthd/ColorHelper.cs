namespace banbantong.kthd
{
    public static class ColorHelper
    {
        /// <summary>
        /// Bar colours of the answer charts (hex, no "#"), one per option from index 1.
        /// </summary>
        public static string[] arr_FCColors = { "", "4F81BD", "C0504D", "9BBB59", "8064A2", "4BACC6", "F79646", "2C4D75", "772C2A", "5F7530", "4D3B62", "276A7C" };
    }
}
