/*
 * These xUnit tests pin down how an instrument starts out and how Reset returns it to that state.
 * They check how SSDataPacket copies an instrument into short wire-named members and which of
 * those it leaves null. They also fix the exact JSON a heartbeat produces.
 */
using System;
using System.Text.Json;
using SSPolygonCommon;
using SSPolygonCommon.Instruments;
using SSPolygonCommon.Packets;
using Xunit;

namespace SSPolygonCommon.Tests;
public class SSPolygonCommonTests {
	[Fact]
	public void InstrumentStartsEmptyAndResetEmptiesItAgain() {
		// This check serves both the fresh and the reset state: the symbol survives, every price
		// is NaN, every size and timestamp is zero and both dates are DateTime.MinValue.
		static void AssertEmpty( InstrumentClass i ) {
			Assert.Equal( "AAPL", i.Symbol );
			Assert.All( new[] { i.Bid, i.Ask, i.Low, i.Open, i.High, i.Last, i.Close, i.Change, i.PrevClose }, v => Assert.True( double.IsNaN( v!.Value ) ) );
			Assert.Equal( new double?[] { 0, 0, 0, 0 }, new[] { i.Volume, i.AskSize, i.BidSize, i.LastSize } );
			Assert.Equal( new long[3], new[] { i.TradeUnixMS, i.QuoteUnixMS, i.AggregateUnixMS } );
			Assert.Equal( new[] { DateTime.MinValue, DateTime.MinValue }, new[] { i.LastUpdated, i.LastSubscribed } );
		}
		var i = new InstrumentClass( "AAPL" );
		AssertEmpty( i );
		// Every member gets a non-empty value, so Reset has something to clear in each group.
		i.Bid = i.Ask = i.Low = i.Open = i.High = i.Last = i.Close = i.Change = i.PrevClose = 1;
		i.Volume = i.AskSize = i.BidSize = i.LastSize = 2;
		i.TradeUnixMS = i.QuoteUnixMS = i.AggregateUnixMS = 3;
		i.LastUpdated = i.LastSubscribed = DateTime.UtcNow;
		i.Reset();
		AssertEmpty( i );
	}

	[Fact]
	public void DataPacketCopiesSetValuesUnderWireNames() {
		var i = new InstrumentClass( "MSFT" ) { Open = 1, High = 2, Low = 3, PrevClose = 4, Last = 5, Bid = 6, Ask = 7,
			LastSize = 8, BidSize = 9, AskSize = 10, TradeUnixMS = 11, TradeConditions = new[] { 12 } };
		var p = new SSDataPacket( SSEnums.PacketType.Trade, i );
		Assert.Equal( ( SSEnums.PacketType.Trade, "MSFT" ), ( p.p, p.s ) );
		// The values are all distinct, so any swapped mapping fails: y carries PrevClose, t Last,
		// ts LastSize, and @as escapes the C# keyword as.
		Assert.Equal( new double?[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, new[] { p.o, p.h, p.l, p.y, p.t, p.b, p.a, p.ts, p.bs, p.@as } );
		Assert.Equal( 11, p.tms );
		Assert.Equal( new[] { 12 }, p.c );
	}

	[Fact]
	public void DataPacketLeavesUnsetPricesZeroSizesAndTimeNullAndIsEmptyWithoutInstrument() {
		// Only Last is set, so the other prices still hold NaN yet come out null.
		var p = new SSDataPacket( SSEnums.PacketType.Quote, new InstrumentClass( "MSFT" ) { Last = 5 } );
		Assert.Equal( new double?[] { null, null, null, null, 5, null, null }, new[] { p.o, p.h, p.l, p.y, p.t, p.b, p.a } );
		Assert.Equal( new double?[3], new[] { p.ts, p.bs, p.@as } );
		Assert.Null( p.tms );
		// A null instrument yields type Undefined and no symbol instead of an exception, even
		// though Trade was requested.
		var empty = new SSDataPacket( SSEnums.PacketType.Trade, null! );
		Assert.Equal( ( SSEnums.PacketType.Undefined, null ), ( empty.p, empty.s ) );
	}

	[Fact]
	public void HeartbeatSerializesTypeServerNameAndMarketStatus() {
		var json = JsonSerializer.Serialize( new SSHeartbeatPacket { sn = "GALDENOR1", ms = SSEnums.MarketStatus.Open } );
		// The expected string fixes member order and numeric enums: p is 6 without being set, and
		// Open serializes as 5.
		Assert.Equal( "{\"p\":6,\"sn\":\"GALDENOR1\",\"ms\":5}", json );
	}
}
