// Stand-in for Boomlagoon's JSON library: the game names the type alone.
namespace Boomlagoon.JSON
{
	public class JSONObject
	{
	}
}
