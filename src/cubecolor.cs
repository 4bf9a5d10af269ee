/*
 * Produces cube colors for the skin styles. RAINBOW keeps state: each call moves one leading
 * channel up or down and returns the new color, so the same instance must be reused across calls
 * to get a smooth cycle. The other methods return fixed colors or alternate by cube count.
 */
using UnityEngine;


[System.Serializable]
public class cubecolor{

    /// <summary>
    /// Channels are kept in 0 to 255 units and divided by 255 when the Color is built.
    /// </summary>
    float r = 0;
    float g = 0;
    float b = 0;
    
    /// <summary>
    /// Names the leading channel. cs true means the leader is rising.
    /// </summary>
    string cturn = "b";
    bool cs = true;

	public cubecolor ()
	{
		
	}
	/// <summary>
	/// Each call moves the leader by 15 and the other two channels by 7. When the leader passes 65
	/// or 195 it is clamped there, and the lead moves r to g to b to r with the direction reversed.
	/// Example from the start state: b climbs 15 a call while r and g climb 7; on the 14th call b
	/// reaches 210 and is set to 195, and r falls next.
	/// </summary>
	public Color RAINBOW(){
        float rvalue = 15;
        float ovalue = 7;
        float ubv = 195;
        float lbv = 65;

        switch (cturn)
        {
            case "r":
                if (!cs)
                {
                    r -= rvalue;
                    g -= ovalue;
                    b += ovalue;
                    // Only the leading channel is clamped; the other two are not bounded here.
                    if (r < lbv)
                    {
                        cs = true;
                        cturn = "g";
                        r = lbv;
                    }
                }
                else
                {
                    r += rvalue;
                    g += ovalue;
                    b -= ovalue;
                    if (r > ubv)
                    {
                        cs = false;
                        cturn = "g";
                        r = ubv;
                    }
                }
                break;
            case "g":
                if (!cs)
                {
                    g -= rvalue;
                    b -= ovalue;
                    r += ovalue;
                    if (g < lbv)
                    {
                        cs = true;
                        cturn = "b";
                        g = lbv;
                    }
                }
                else
                {
                    g += rvalue;
                    b += ovalue;
                    r -= ovalue;
                    if (g > ubv)
                    {
                        cs = false;
                        cturn = "b";
                        g = ubv;
                    }
                }

                break;
            case "b":
                if (!cs)
                {
                    b -= rvalue;
                    r -= ovalue;
                    g -= ovalue;
                    if (b < lbv)
                    {
                        cs = true;
                        cturn = "r";
                        b = lbv;
                    }
                }
                else
                {
                    b += rvalue;
                    r += ovalue;
                    g += ovalue;
                    if (b > ubv)
                    {
                        cs = false;
                        cturn = "r";
                        b = ubv;
                    }
                }
                break;
        }

        // Alpha is fixed at 0.1 for every rainbow color.
        Color cc = new Color(r / 255, g / 255, b / 255, 0.1f);
        return cc;
    }


    public Color BLACKWHITE()
	{

        Color cc;
        // Even cube numbers give white and odd ones dark grey, so layers alternate.
        if (CubeControl.mCubeNumber % 2 == 0)
        {
            cc = new Color(1, 1, 1, 1);
        } else
        {
            cc = new Color(0.2f, 0.2f, 0.2f, 1);
        }
		return cc;
	}

    public Color FIRE()
    {
		return new Color (0.5f, 0.5f, 0.5f, 0.5f);
    }

    public Color DIAMONDS()
    {
        return new Color(0.1f, 0.1f, 0.1f, 0.1f);
    }
}
