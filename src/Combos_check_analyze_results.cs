namespace Lottery_C_Sharp
{
    /// <summary>
    /// One scored set of numbers: its report line, its average match and the percent of draws
    /// matching it on 0 to 5 numbers.
    /// </summary>
    class Combos_check_analyze_results
    {
        public string line1;
        public float avg;
        public float[] percent = new float[5 + 1];
    }
}
