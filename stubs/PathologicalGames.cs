// Stand-in for the PathologicalGames namespace: imported by the game's scripts, nothing in it is used.
namespace PathologicalGames
{
	class Unused
	{
	}
}
