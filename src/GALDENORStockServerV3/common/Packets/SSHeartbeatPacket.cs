/*
 * Heartbeat packet whose type is fixed, with the market status Undefined until set.
 */
namespace SSPolygonCommon.Packets;
public class SSHeartbeatPacket {
	public SSEnums.PacketType p { get; private set; } = SSEnums.PacketType.Heartbeat;
	public string? sn { get; set; }  // ServerName
	public SSEnums.MarketStatus ms { get; set; } = SSEnums.MarketStatus.Undefined;
}
