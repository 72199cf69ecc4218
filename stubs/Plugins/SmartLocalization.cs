// Stand-in for the SmartLocalization plug-in: GameGUI and MainGUI only name its namespace, nothing of it is called.
namespace SmartLocalization
{
}
