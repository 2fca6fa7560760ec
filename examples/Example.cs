/*
 * Four numbers follow the symbol and are parsed with the invariant culture. If any is missing or
 * malformed, a usage line goes to stderr and the program exits with code 1. Each packet is then
 * serialized with null members omitted, so any field the packet leaves unset drops out of the
 * JSON.
 */
#:project ../src/GALDENORStockServerV3/common/SSPolygonCommon.csproj
#:property PublishAot=false
// Fills an instrument from the command line, then prints its Trade packet, the packet after Reset() and a heartbeat as JSON.
using System.Globalization;
using System.Text.Json;
using System.Text.Json.Serialization;
using SSPolygonCommon;
using SSPolygonCommon.Instruments;
using SSPolygonCommon.Packets;

var n = new double[4];
bool ok = args.Length >= 5;
// The loop stops at the first unparsable number because ok is part of its condition, and args[k +
// 1] skips the symbol.
for ( int k = 0; ok && k < n.Length; k++ ) {
	ok = double.TryParse( args[k + 1], NumberStyles.Float, CultureInfo.InvariantCulture, out n[k] );
}
if ( !ok ) {
	Console.Error.WriteLine( "usage: dotnet run examples/Example.cs -- SYMBOL LAST LASTSIZE BID ASK" );
	return 1;
}
var instrument = new InstrumentClass( args[0] ) { Last = n[0], LastSize = n[1], Bid = n[2], Ask = n[3] };
var options = new JsonSerializerOptions {
	DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
};
Console.WriteLine( JsonSerializer.Serialize( new SSDataPacket( SSEnums.PacketType.Trade, instrument ), options ) );
instrument.Reset();
// Reset sets prices to NaN and sizes and times to zero, which the packet leaves null as the tests
// check, so those members are missing from this line.
Console.WriteLine( JsonSerializer.Serialize( new SSDataPacket( SSEnums.PacketType.Trade, instrument ), options ) );
Console.WriteLine( JsonSerializer.Serialize( new SSHeartbeatPacket { sn = "GALDENOR", ms = SSEnums.MarketStatus.Open }, options ) );
return 0;
