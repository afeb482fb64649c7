/*
 * Builds a credits screen with a text box, a Back button, a site link button and four sponsor
 * images that open their links when clicked.
 */
using UnityEngine;

public class GUIWindowCredits : GUIWindowBase
{
	public GUIWindowCredits(GUIBase parent) : base(parent)
	{
		AddWindowTitle("Credits");

		Rect mainButtonRect = new Rect(317.5f,400,GUIConst.BTN_WIDTH,GUIConst.BTN_HEIGHT);	        
		GUIMyButton mainButton = new GUIMyButton(mainButtonRect, "Back", delegate {
			OnBackButtonClick(GUIWindowType.MAIN);
		});

		AddElement(mainButton);
		
		// The box starts 10 below the window title, and its height is chosen so that its bottom
		// edge lands at y = 380.
		Rect creditsRect = new Rect(30, GUIConst.MF_WINDOW_TITLE_RECT.yMax + 10, 740, 380 - (GUIConst.MF_WINDOW_TITLE_RECT.yMax + 10));

		GUIMyBox credits = new GUIMyBox(creditsRect, "GAME BY\nAlex Example\n\nTHANKS TO:\nSam Sample (Webhosting, Music)\nChris Demo (SFX selection)\nJordan Placeholder (2d Arts)\nTaylor Test/Example Band (Music)\n\nTHANKS FOR THE FREE TOOLS:\nEasy Roads 3D");

		AddElement(credits);

		Rect mainLinkBtnRect = new Rect(mainButtonRect);
		// yMax is set before yMin moves, so with the Back button at y = 400 the link spans y 370
		// to 390, 10 above it.
		mainLinkBtnRect.yMax = mainLinkBtnRect.yMin - 10f;
		mainLinkBtnRect.yMin -= 30;
		AddElement(new GUIMyButton(mainLinkBtnRect, "Game-Site.example", delegate {
			Application.OpenURL("http://www.game-site.example");
		}, true, "Link"));

		Texture2D germanySponsor = (Texture2D)Resources.Load("Textures/Adds/Sponsor_FBGermany");
		// Sponsor images sit in the box's corners: this one at the exact top-left, the other three
		// inset by 5 using each texture's own size.
		addSponsor(germanySponsor, "http://www.sponsor-one.example", new Vector2(creditsRect.xMin, creditsRect.yMin));
						
		Texture2D alrotiaSponsor = (Texture2D)Resources.Load("Textures/Adds/Sponsor_FB");
		addSponsor(alrotiaSponsor, "http://www.sponsor-two.example", new Vector2(creditsRect.xMin + 5, creditsRect.yMax - alrotiaSponsor.height - 5));		

		Texture2D evviliaSponsor = (Texture2D)Resources.Load("Textures/Adds/Sponsor_Evvilia");
		addSponsor(evviliaSponsor, "http://www.sponsor-three.example", new Vector2(creditsRect.xMax - 5 - evviliaSponsor.width, creditsRect.yMin + 5));

		Texture2D tellarenSponsor = (Texture2D)Resources.Load("Textures/Adds/Sponsor_TellaRen");
		addSponsor(tellarenSponsor, "http://www.sponsor-four.example/", new Vector2(creditsRect.xMax - 5 - tellarenSponsor.width, creditsRect.yMax - 5 - tellarenSponsor.height));
	}

	void addSponsor(Texture2D sponsorTex, string URL, Vector2 upLeft)
	{
		// The rect takes the texture's pixel size, and an invisible button over the same rect
		// makes the whole image clickable.
		Rect sponsorRect = new Rect(upLeft.x, upLeft.y, sponsorTex.width, sponsorTex.height);

		AddElement(new GUIMyIcon(sponsorRect, sponsorTex, false));
		
		AddElement(new GUIMyButton(sponsorRect, string.Empty, delegate {
			Application.OpenURL(URL);
		}, true, "Invisible"));
	}
}
