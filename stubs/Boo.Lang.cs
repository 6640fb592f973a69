// Stand-in for Boo.Lang, the Boo runtime's namespace that BallMove imports and no registry serves.
namespace Boo.Lang { }
