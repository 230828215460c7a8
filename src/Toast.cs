/*
 * Shows a message by constructing the Android Java class admob.admob with the text and a duration
 * code.
 */
using UnityEngine;

public class Toast
{

    public static int LENGTH_LONG = 1;
    public static int LENGTH_SHORT = 0;

    public static void showText(string message, int duration)
    {
        new AndroidJavaObject("admob.admob", message, duration);
    }
}
