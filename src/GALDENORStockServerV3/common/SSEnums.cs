/*
 * Each enum starts with Undefined, so a default or unset value reads as Undefined.
 */
namespace SSPolygonCommon;
public class SSEnums {
	public enum Action {
		Undefined,
		Subscribe,
		Unsubscribe,
		Authorize,
	}
	public enum MarketStatus {
		Undefined,
		Weekend,
		Holiday,
		Evening,
		PreMarket,
		Open,
	}
	public enum PacketType {
		Undefined,
		Trade,
		Quote,
		Aggregate,
		Ticker,
		Recap,
		Heartbeat
	}
}
