/*
 * Popup placement values passed to SetGravityForPopups, each with an explicit hexadecimal code.
 */
using UnityEngine;

namespace GooglePlayGames.BasicApi
{
    public enum Gravity
    {
        TOP = 0x30, // 48
        BOTTOM = 0x50, // 80
        LEFT = 0x03, // 3
        RIGHT = 0x05, // 5
        CENTER_HORIZONTAL = 0x01,
    }
}
