using UnityEngine;

public class ColorDefine : MonoBehaviour {

	/*為了平均隨機比露出顏色，HUE測量紅色60度(0~255*(60/360)=ｎ，ｎ=43)*/
	public static Color32[] BGColor_RAINBOW = new Color32[] {
		new Color32(123, 110, 91,255), //背景 灰褐色
		new Color32(223, 212, 107,255), //背景 黃色1
		new Color32(198, 183, 128,255), //背景 黃色2
		new Color32(46, 145, 125,255), //背景 綠色1
		new Color32(75, 137, 122,255), //背景 綠色2
		new Color32(29, 86, 69,255), //背景 綠色3
		new Color32(39, 100, 105,255), //背景 青色1
		new Color32(94, 148, 182,255), //背景 天藍色1
		new Color32(21, 84, 138,255), //背景 藍色
		new Color32(66, 78, 126,255), //背景 紫藍1
		new Color32(65, 64, 70,255), //背景 紫藍2
		new Color32(102, 59, 128,255), //背景 紫色1
		new Color32(92, 72, 99,255), //背景 紫色2
		new Color32(93, 73, 100,255), //背景 紫色3
		new Color32(115, 64, 121,255), //背景 紫色4
		new Color32(117, 66, 75,255), //背景 紅紫色
		new Color32(132, 80, 69,255), //背景 紅色1
		new Color32(144, 67, 59,255), //背景 紅色2
		new Color32(149, 55, 43,255), //背景 紅色3
		new Color32(91, 78, 62,255), //背景 蒲公英色1
		new Color32(133, 79, 51,255), //背景 蒲公英色2
		new Color32(185, 116, 39,255), //背景 橙色
		new Color32(153, 131, 30,255), //背景 橙黃色
		new Color32(173, 168, 138,255), //背景 黃灰1
		new Color32(143, 149, 149,255), //背景 灰1
		new Color32(107, 114, 122,255), //背景 灰2
		new Color32(161, 152, 33,255), //背景 黃綠色1
		new Color32(203, 193, 44,255), //背景 黃綠色2
		new Color32(136, 162, 61,255), //背景 綠色4
		new Color32(107, 147, 61,255), //背景 綠色5
		new Color32(38, 131, 78,255), //背景 草綠色
		new Color32(29, 116, 84,255), //背景 天藍色2
		new Color32(98, 162, 76,255), //背景 綠色2
		new Color32(37, 154, 125,255), //背景 青色1
		new Color32(27, 168, 160,255), //背景 青色2
		new Color32(  3, 136, 151,255), //背景 天藍色3
		new Color32(  1, 125, 161,255), //背景 天藍色4
		new Color32( 17, 103, 162,255), //背景 天藍色5
		new Color32( 49, 61, 147,255), //背景 藍色2
		new Color32( 95, 83, 159,255), //背景 紫藍3
		new Color32(114, 71, 151,255), //背景 紫藍色4
		new Color32(134, 62, 146,255), //背景 紫色5
		new Color32(173, 47, 144,255), //背景 紫色6
		new Color32( 207, 72, 149, 255), //背景 紫紅色2
		new Color32(139, 34, 75,255), //背景 紅紫色2
		new Color32(164, 48, 57,255), //背景 紅色4
		new Color32(192, 88, 61,255), //背景 紅色5
		new Color32(217,120, 69,255), //背景 紅色6
		new Color32(200,111, 43,255), //背景 深橙色
		new Color32(208,142, 48,255), //背景 橙色2
		new Color32(231,167, 57,255), //背景 橙色3
		new Color32(211,178, 45,255), //背景 橙色4
		new Color32(221,141, 76,255), //背景 紅橙色
		new Color32(215,113,108,255), //背景 紅色7
		new Color32(247,211, 61,255), //背景 黃色3
		new Color32(233,175, 65,255), //背景 橙色5
		new Color32(123,125,184,255), //背景 紫藍5
		new Color32( 89,174,228,255), //背景 青色2
		new Color32( 48,171,166,255), //背景 綠色6
		new Color32(169,204,112,255), //背景 淡綠色
		new Color32(111,103,116,255), //背景 紫灰色
		new Color32(148,134,125,255)  //背景 紅灰色
	};

	/*黑色白色*/
	public static Color32[] BGColor_BLACKWHITE = new Color32[] {
		new Color32(180, 180, 180, 255), //背景 灰1
		new Color32(150, 150, 150, 255), //背景 灰2
		new Color32(120, 120, 120, 255), //背景 灰3
		new Color32( 90, 90, 90, 255) //背景 灰4
	};
	/*海洋*/
	public static Color32[] BGColor_SEA = new Color32[] {
		new Color32(255, 113, 9, 255),
		new Color32(0, 159, 150, 255),
		new Color32(79, 0, 159, 255),
		new Color32(0, 138, 159, 255),
		new Color32(159, 0, 64, 255)
	};
	/*火焰*/
	public static Color32[] BGColor_FIRE = new Color32[] {
		new Color32(255, 113,   9, 255),
		new Color32(  0, 187,145,255),
		new Color32(137, 185, 75,255),
		new Color32(185,  75, 99,255),
		new Color32(251, 202,  4,255)

	};

	/*白改*/
	public static Color32[] BGColor_SILVER = new Color32[] {
		new Color32(115, 59, 59, 255),
		new Color32(49 , 60, 100, 255),
		new Color32(100, 134, 89, 255),
		new Color32(72, 72, 72, 255), //背景 灰4
		new Color32(49, 49, 49, 255), //背景 灰5
		new Color32(41, 114, 148, 255)
	};

	/*小丑*/
	public static Color32[] BGColor_CLOWN = new Color32[] {
		new Color32(200, 200, 200, 255), //背景 灰1
		new Color32( 170, 170, 170, 255), //背景 灰2
		new Color32(140, 140, 140, 255), //背景 灰3
		new Color32( 110, 110, 110, 110) //背景 灰4
	};
	/*粉色愛心*/
	public static Color32[] BGColor_PINKHEART = new Color32[] {
		new Color32(255, 173, 119, 255),
		new Color32(  119, 255, 241, 255),
		new Color32(119, 185, 255, 255),
		new Color32(173, 119, 255, 255),
		new Color32(255, 227, 38, 255)
	};


}
