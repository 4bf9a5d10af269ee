/*
 * Produces cube colors for eight color styles and picks random background colors for the main
 * camera. The shared static r, g, b fields hold channels on a 0–255 scale, so each style method
 * continues from the previous call's values and returns them divided by 255. CubeStyleInit seeds
 * r, g, b for the style in GameDefine.ColorStyleNumb, colors both cube materials, then calls
 * BackgroundIni. LerpColor moves the camera background toward a target and clears isBgColorChange
 * once it is reached.
 */
using UnityEngine;

public class ColorControl : MonoBehaviour {
	public static int mColorChangeInc = 15;
	public static float r;
	public static float g;
	public static float b;
	public static Color obc;
	public static Color nbc;
	public static string cturn = "b";//轉變時改變type
	public static bool cs = true;//加減
	/// <summary>
	/// Static initializer: it runs when the class is first used, so an object named "MainCamera"
	/// with a Camera must already exist by then.
	/// </summary>
	public static Camera mMainCamera= GameObject.Find ("MainCamera").GetComponent<Camera>();//取得"Main Camera"
	public static bool  isBgColorChange = false;//背景顏色改變
	public static bool  isCubeColorChage =false;//方塊改變功能啟動
	/// <summary>
	/// Index for CLOWN; each call moves it 0 → 1 → 2 → 0.
	/// </summary>
	private static int ClownCount = 0;
	
	public static void BackgroundIni(){
		// These are two separate random draws, so nbc can differ from the color just shown.
		mMainCamera.backgroundColor=RandBGColor2();
		nbc = RandBGColor2();
	}
	
	public static Color CubeColor(int n){
		Color c = new Color ();

		switch (n) {
		case 0:
			c=RAINBOW();
			break;
		case 1:
			c=BLACKWHITE();
			break;
		case 2:
			c=SEA();
			break;
		case 3:
			c=FIRE();
			break;
		case 4:
			c=SILVER();
			break;
		case 5:
			c=REDBLACK();
			break;
		case 6:
			c=CLOWN();
			break;
		case 7:
			c=PINKHEART();
			break;
		// Any unknown style number falls back to the rainbow cycle.
		default:
			c=RAINBOW();
			break;
		}
		return c;
	}
	

	//粉色愛心
	public static Color PINKHEART(){
		// Alternates on the parity of CubeControl.mCubeNumber: even numbers give pink, odd give
		// white.
		if (CubeControl.mCubeNumber % 2 == 0) {
			r=255;
			g=105;
			b=172;
		}else{
			r=255;
			g=255;
			b=255;
		}
		Color c = new Color (r / 255f, g / 255f, b / 255f, 0.1f);
		return c;
	}




	//黑色白色
	public static Color BLACKWHITE(){
		if (CubeControl.mCubeNumber % 2 == 0) {
			r=55;
			g=55;
			b=55;
		}else{
			r=255;
			g=255;
			b=255;
		}
		Color c = new Color (r / 255f, g / 255f, b / 255f, 0.1f);
		return c;
	}



	//火焰
	public static Color FIRE(){
		// g bounces between 0 and 150 in steps of 10. The exact equality tests need g to start at
		// a multiple of 10 in that range, as CubeStyleInit's 150 does. Trace: 150 → 140 → … → 0 →
		// 10.
		if (g == 150)
			isCubeColorChage = false;
		if (g == 0)
			isCubeColorChage = true;

		if (isCubeColorChage == false) {
			g-=10;
		}else{
			g+=10;
		}

		Color c = new Color(r/255f, g/255f, b/255f, 0.1f);
		return c;
	}


	//紅黑
	public static Color REDBLACK(){
		if (CubeControl.mCubeNumber % 2 == 0) {
			r=218;
			g=0;
			b=0;
		}else {
			r=31-1;
			g=31-1;
			b=31-1;
		}
		// Unlike most styles, this one returns full alpha.
		Color c = new Color(r/255f, g/255f, b/255f, 1f);
		return c;
	}

	//小丑
	public static Color CLOWN(){

		switch (ClownCount) {
		case 0:
			r=0;
			g=32;
			b=170;
			ClownCount=1;
			break;
		case 1:
			r=170;
			g=0;
			b=0;
			ClownCount=2;
			break;
		case 2:
			r=255;
			g=255;
			b=255;
			ClownCount=0;
			break;
		}
		Color c = new Color (r / 255f, g / 255f, b / 255f, 1f);
		return c;
	}



	//白改
	public static Color SILVER(){
		
		// Trace from the seed of 145: the flag turns on and the channels rise 155, …, 255. At 255
		// the flag turns off and they fall back toward 145.
		if (g <= 145) {
			isCubeColorChage = true;
		}
		if (g >= 255) {
			isCubeColorChage = false;
		}
		if (isCubeColorChage == false) {
			r -= 10;
			g -= 10;
			b -= 10;
		}else{
			r+=10;
			g+=10;
			b+=10;
		}
		
		Color c = new Color(r/255f, g/255f, b/255f, 0.1f);
		return c;
	}



	//海洋
	public static Color SEA(){
		// Trace from the seed r=0, g=200: r rises by 15 and g by 4. When r=225 (still under 235)
		// the step gives r=240, g=260; the next call reverses. The g>=0 guard stops the descent
		// once g goes negative.
		if (r <= 0) {
			isCubeColorChage = true;
		}
		if (r >= 235) {					
			isCubeColorChage = false;
		}
		
		if (isCubeColorChage) {
			r += 15;
			g += 4;

		} else if(g>=0){
			r -= 15;
			g -= 4;
		}
		
		Color c = new Color(r/255f, g/255f, b/255f, 0.1f);
		return c;
	}



	//彩色
	public static Color RAINBOW(){
		float ColorChangeInc = mColorChangeInc;
		float ColorChangeInc2 = 7;
		float ColorMax = 195;
		float ColorMin = 65;
		// cturn names the channel taking the large step, while the other two move by 7. When that
		// channel passes 65 or 195, it is clamped, cs flips and cturn moves r→g→b→r. Example: "b",
		// cs true, b=180 → 195 → 210 > 195, so b=195, cs=false, cturn="r".
		switch (cturn) {
		case "r":
			if(cs== false){
				r-=ColorChangeInc;
				g-=ColorChangeInc2;
				b+=ColorChangeInc2;
				if(r<ColorMin){
					cs=true;
					cturn="g";
					r=ColorMin;
				}
			}
			else if(cs==true){
				r+=ColorChangeInc;
				g+=ColorChangeInc2;
				b-=ColorChangeInc2;
				if(r>ColorMax){
					cs=false;
					cturn="g";
					r=ColorMax;
				}
			}
			break;
		case "g":
			if(cs== false){
				g-=ColorChangeInc;
				b-=ColorChangeInc2;
				r+=ColorChangeInc2;
				if(g<ColorMin){
					cs=true;
					cturn="b";
					g=ColorMin;
				}
			}
			else if(cs==true){
				g+=ColorChangeInc;
				b+=ColorChangeInc2;
				r-=ColorChangeInc2;
				if(g>ColorMax){
					cs=false;
					cturn="b";
					g=ColorMax;
				}
			}
			break;
		case "b":
			if(cs== false){
				b-=ColorChangeInc;
				r-=ColorChangeInc2;
				g-=ColorChangeInc2;
				if(b<ColorMin){
					cs=true;
					cturn="r";
					b=ColorMin;
				}
			}
			else if(cs==true){
				b+=ColorChangeInc;
				r+=ColorChangeInc2;
				g+=ColorChangeInc2;
				if(b>ColorMax){
					cs=false;
					cturn="r";
					b=ColorMax;
				}
			}
			break;
		}
		Color c = new Color(r/255f, g/255f, b/255f, 0.1f);
		return c;
	}


	public static void ColorIni(){
		// Reads nbc left by an earlier BackgroundIni call.
		r=nbc.r*255;
		g=nbc.g*255;
		b=nbc.b*255;
	}

	//背景色
	public static Color32 RandBGColor2(){// 2：ColorDefine裡陣列形式
		Color32 bkClor=new Color32(); 
		byte[] rndBtye = new byte[4];//bytes;8 bits*4 lengh
		System.Security.Cryptography.RNGCryptoServiceProvider rndGene
		= new System.Security.Cryptography.RNGCryptoServiceProvider();//亂數
		rndGene.GetBytes(rndBtye);
		int rndValue= System.BitConverter.ToInt32(rndBtye, 0);//bit轉int		

		switch (GameDefine.ColorStyleNumb) {
		case 0:
			// The remainder can be negative and Abs brings it into range. Example: -7 % 4 = -3 →
			// index 3.
			int index=System.Math.Abs((rndValue%ColorDefine.BGColor_RAINBOW.Length));
			bkClor=ColorDefine.BGColor_RAINBOW[index];
			break;
		case 1:
			index =System.Math.Abs((rndValue%ColorDefine.BGColor_BLACKWHITE.Length));
			bkClor=ColorDefine.BGColor_BLACKWHITE[index];
			break;
		case 2:
			index=System.Math.Abs((rndValue%ColorDefine.BGColor_SEA.Length));
			bkClor=ColorDefine.BGColor_SEA[index];
			break;
		case 3:
			index=System.Math.Abs((rndValue%ColorDefine.BGColor_FIRE.Length));
			bkClor=ColorDefine.BGColor_FIRE[index];
			break;
		case 4:
			index=System.Math.Abs((rndValue%ColorDefine.BGColor_SILVER.Length));
			bkClor=ColorDefine.BGColor_SILVER[index];
			break;
		case 5:
			index=System.Math.Abs((rndValue%ColorDefine.BGColor_BLACKWHITE.Length));
			bkClor=ColorDefine.BGColor_BLACKWHITE[index];
			break;
		case 6:
			index=System.Math.Abs((rndValue%ColorDefine.BGColor_CLOWN.Length));
			bkClor=ColorDefine.BGColor_CLOWN[index];
			break;
		case 7:
			index=System.Math.Abs((rndValue%ColorDefine.BGColor_PINKHEART.Length));
			bkClor=ColorDefine.BGColor_PINKHEART[index];
			break;
		}
		return bkClor;
	}

	//淡入
	public static void LerpColor(Color sc,Color ec){//ColorStart ColorEnd
		float time = 1.0f;
		// Uses only this frame's deltaTime, so each call blends a fraction of about 2.5·deltaTime
		// (e.g. 0.02 s → 0.05), not accumulated time.
		float lerp = Mathf.PingPong (Time.deltaTime * 2.5f, time) / time;//0f~1f
		if(mMainCamera.backgroundColor!=ec){
			mMainCamera.backgroundColor=Color.Lerp(sc, ec, lerp);
		}else{
			isBgColorChange=false;
		}
	}
	
	public static void CubeStyleInit(){//初始設定
		// Forces the even branch of the parity styles for the first color, then sets the number to
		// 1 at the end.
		CubeControl.mCubeNumber = 2;
		Material material = CubeControl.mTransform.GetComponent<MeshRenderer> ().material;
		Material material2 = CubeControl.mDTransform.GetComponent<MeshRenderer> ().material;		
		
		switch (GameDefine.ColorStyleNumb) {
		case 0:
			ColorIni();
			break;
		case 1:
			break;
		case 2:
			r=0;
			g=200;
			b=255;
			isCubeColorChage=false;
			break;
		case 3:
			r=255;
			g=150;
			b=0;
			isCubeColorChage=false;
			break;
		case 4:
			r=145;
			g=145;
			b=145;
			isCubeColorChage=false;
			break;
		case 5:
			r=218;
			g=0;
			b=0;
			isCubeColorChage=false;
			break;
		case 6:
			r=0;
			g=47;
			b=170;
			isCubeColorChage=false;
			break;
		}
		material2.color = CubeColor(GameDefine.ColorStyleNumb);
		// Copies instead of calling CubeColor again, because a second call would advance the
		// stateful styles.
		material.color = material2.color;			
		BackgroundIni ();
		CubeControl.mCubeNumber = 1;
	}
		
}
