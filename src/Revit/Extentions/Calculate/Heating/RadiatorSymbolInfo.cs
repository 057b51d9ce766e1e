/*
 * Pairs a Revit family type with a power and a length, and formats all three as
 * semicolon-separated key=value text.
 */
using Autodesk.Revit.DB;

namespace TalroRo.Revit.Extentions.Calculate.Heating
{
    public class RadiatorSymbolInfo
    {
        public FamilySymbol symbol;
        public double Power;
        public double Length;

        public RadiatorSymbolInfo(FamilySymbol symbol, double Power, double Length)
        {
            this.symbol = symbol;
            this.Power = Power;
            this.Length = Length;
        }
        /// <summary>
        /// Reads symbol.Id, so symbol must be non-null whenever this is called.
        /// </summary>
        public override string ToString()
        {
            return "symbolId=" + symbol.Id + ";Power=" + Power + ";Length=" + Length;
        }
    }
}
