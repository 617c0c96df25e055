/*
 * Lists the three scenes by name: MainMenu, Levels and Gameplay.
 */
namespace Gamestrap {
    public enum ESceneNames {
        MainMenu,
        Levels,
        Gameplay
    }
}
