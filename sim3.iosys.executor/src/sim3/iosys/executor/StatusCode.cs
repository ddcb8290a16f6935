/*
 * Integer status codes start at one, so a zero-initialized value matches no named member.
 */
namespace sim3.iosys.executor{
public enum StatusCode:int
{
	Initialize = 1,
	Execute = 2,
	Terminate = 3,
	Timeout = 4,
	Reset = 5,
}

}
