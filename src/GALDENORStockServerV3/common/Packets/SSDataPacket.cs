/*
 * Builds a wire packet with short property names from an instrument snapshot. Prices are copied
 * only when neither null nor NaN, and sizes and the trade time only when positive, so missing data
 * stays null. Volume, Close, Change and the quote and aggregate times are not carried, and t1 and
 * t2 are not set here.
 */
using SSPolygonCommon.Instruments;

namespace SSPolygonCommon.Packets;
public class SSDataPacket {
	public SSEnums.PacketType p { get; set; }
	public string s { get; set; }
	public string t1 { get; set; }
	public string t2 { get; set; }
	public double? o { get; set; }
	public double? h { get; set; }
	public double? l { get; set; }
	public double? y { get; set; }
	public double? t { get; set; }
	public double? v { get; set; }
	public double? ts { get; set; }
	public double? b { get; set; }
	public double? bs { get; set; }
	public double? a { get; set; }
	public double? @as { get; set; }
	public long? tms { get; set; }
	public int[] c { get; set; }

	public SSDataPacket( SSEnums.PacketType APacketType, InstrumentClass AInstrument ) {
		try {
			// A null instrument gives a packet with p at its default Undefined and every field
			// null.
			if ( AInstrument == null ) {
				return;
			}
			p = APacketType;
			s = AInstrument.Symbol;
			// The NaN constant pattern matches NaN, so after Reset, Open is NaN and o stays null.
			if ( AInstrument.Open is not null and not double.NaN ) {
				o = AInstrument.Open;
			}
			if ( AInstrument.High is not null and not double.NaN ) {
				h = AInstrument.High;
			}
			if ( AInstrument.Low is not null and not double.NaN ) {
				l = AInstrument.Low;
			}
			if ( AInstrument.PrevClose is not null and not double.NaN ) {
				y = AInstrument.PrevClose;
			}
			if ( AInstrument.Last is not null and not double.NaN ) {
				t = AInstrument.Last;
			}
			if ( AInstrument.Bid is not null and not double.NaN ) {
				b = AInstrument.Bid;
			}
			if ( AInstrument.Ask is not null and not double.NaN ) {
				a = AInstrument.Ask;
			}
			// Lifted comparison: a null or NaN LastSize compares false, as does the zero left by
			// Reset, so ts stays null.
			if ( AInstrument.LastSize > 0 ) {
				ts = AInstrument.LastSize;
			}
			if ( AInstrument.BidSize > 0 ) {
				bs = AInstrument.BidSize;
			}
			if ( AInstrument.AskSize > 0 ) {
				@as = AInstrument.AskSize;
			}
			if ( AInstrument.TradeUnixMS > 0 ) {
				tms = AInstrument.TradeUnixMS;
			}
			// The array reference is shared with the instrument, not copied, and may be null.
			c = AInstrument.TradeConditions;
		}
		catch {; }
	}
}
