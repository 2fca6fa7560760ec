/*
 * Holds the latest trade, quote and timing state for one symbol, with NaN marking an unknown price
 * and zero or MinValue marking no size or time. The constructor stores the symbol and then calls
 * Reset, so every new instance starts with no market data. SSDataPacket reads these fields and
 * skips any that still carry these empty markers.
 */
using System;

namespace SSPolygonCommon.Instruments;
public class InstrumentClass {
	public string? Symbol { get; set; }
	public string? Description {  get; set; }	
	public string? T1ServerName { get; set; }
	public DateTime LastUpdated { get; set; }
	public DateTime LastSubscribed { get; set; }
	public DateTime LastTickerRequest { get; set; }
	// trade
	public double? Low { get; set; }
	public double? Open { get; set; }
	public double? High { get; set; }
	public double? Last { get; set; }
	public double? Close { get; set; }
	public double? Change { get; set; }
	public double? PrevClose { get; set; }
	public double? Volume { get; set; }
	public double? LastSize { get; set; }
	// quote
	public double? Bid { get; set; }
	public double? BidSize { get; set; }
	public double? Ask { get; set; }
	public double? AskSize { get; set; }
	public long TradeUnixMS { get; set; }
	public long QuoteUnixMS { get; set; }
	public long AggregateUnixMS { get; set; }
	
	public int[]? TradeConditions { get; set; }

	/// <summary>
	/// Reset runs after Symbol is set, so prices start as NaN rather than null; SSDataPacket treats
	/// both as absent.
	/// </summary>
	public InstrumentClass( string ASymbol ) {
		Symbol = ASymbol;
		Reset();
	}

	/// <summary>
	/// Symbol, Description, T1ServerName, LastTickerRequest and TradeConditions are left untouched,
	/// so a reset instrument keeps its identity and its last conditions.
	/// </summary>
	public void Reset() {
		try {
			Bid = Double.NaN;
			Ask = Double.NaN;
			Low = Double.NaN;
			Open = Double.NaN;
			High = Double.NaN;
			Last = Double.NaN;
			Close = Double.NaN;
			Change = Double.NaN;
			PrevClose = Double.NaN;	
			// Sizes and times use zero as "none" instead of NaN, because SSDataPacket copies them
			// only when they are greater than zero.
			Volume = 0;
			AskSize = 0;
			BidSize = 0;
			LastSize = 0;
			TradeUnixMS = 0;
			QuoteUnixMS = 0;
			AggregateUnixMS = 0;
			LastUpdated = DateTime.MinValue;
			LastSubscribed = DateTime.MinValue;
		}
		catch {; }
	}
}
