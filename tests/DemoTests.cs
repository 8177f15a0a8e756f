/*
 * Drives three demo scenes with typed lines and checks, by elapsed time, which GUI elements are
 * shown and which buttons take clicks. Do hands each line to Program.Run in turn, so a wait always
 * runs before the clicks after it. Shown needs the object both active in the hierarchy and
 * reported shown by GUIAnimNGUI.IsShown, so an active object whose animation has hidden it counts
 * as hidden.
 */
using UnityEngine;
using Xunit;

public class DemoTests
{
    static void Do(params string[] lines) { foreach (var line in lines) Program.Run(line); }
    static bool Shown(string name) { var go = Program.Find(name); return go.activeInHierarchy && GUIAnimNGUI.IsShown(go); }
    /// <summary>
    /// A button counts as clickable when its Collider is enabled; the tests use this to see buttons
    /// locked while elements are still moving.
    /// </summary>
    static bool Clickable(string name) { return Program.Find(name).GetComponent<Collider>().enabled; }

    [Fact]
    public void D1_BarsTitlesAndButtonsComeInTurnAndOnePanelIsOpenAtATime()
    {
        // The scene comes in by stages: bars at once, titles after one second, the side elements
        // after two, and buttons take clicks only after about three.
        Program.Start("Demo01");
        Assert.True(Shown("TopBar") && Shown("BottomBar"));
        Assert.False(Shown("Title1") || Shown("TopLeft"));
        Assert.False(Clickable("ButtonDemoscene1 (TextMesh)"));
        Do("wait 1");
        Assert.True(Shown("Title1") && Shown("Title2"));
        Do("wait 1");
        Assert.True(Shown("TopLeft") && Shown("BottomLeft") && Shown("RightBar"));
        Do("wait 1.1");
        Assert.True(Clickable("ButtonDemoscene8 (TextMesh)"));
        Do("click TopLeft");
        Assert.True(Shown("TopLeftPanel"));
        Do("wait 0.4", "click BottomLeft");
        Assert.True(Shown("BottomLeftPanel"));
        // Opening BottomLeftPanel must close TopLeftPanel, because only one panel is open at a
        // time.
        Assert.False(Shown("TopLeftPanel"));
        Do("wait 0.7", "click RightBar");
        Assert.True(Shown("RightBarPanel") && !Shown("RightBar") && !Shown("BottomLeftPanel"));
        Do("wait 0.7", "click RightBarClose");
        Assert.True(Shown("RightBar") && !Shown("RightBarPanel"));
        Do("click HideAll", "wait 1.5");
        Assert.False(Shown("TopLeft") || Shown("RightBar") || Shown("Title1") || Shown("TopBar"));
    }

    [Fact]
    public void D2_EachButtonSendsTheDialogOutAndBringsItBackFromThere()
    {
        Program.Start("Demo02");
        Do("wait 2.1");
        Assert.True(Shown("Dialog"));
        Do("wait 1");
        Do("click RightEdge");
        Assert.False(Shown("Dialog"));
        Assert.False(Clickable("Center"));
        Do("wait 1.5");
        var dialog = Program.Find("Dialog").GetComponent<GUIAnimNGUI>();
        Assert.True(Shown("Dialog"));
        // MoveFrom records the edge the dialog was last sent to, so it returns from that same
        // edge.
        Assert.Equal(GUIAnimNGUI.ePosMove.RightScreenEdge, dialog.m_MoveIn.MoveFrom);
        Do("wait 0.6");
        Assert.True(Clickable("Center"));
        Do("click UpperLeft", "wait 2.1");
        Assert.Equal(GUIAnimNGUI.ePosMove.UpperLeft, dialog.m_MoveIn.MoveFrom);
        Do("click HideAll", "wait 1.5");
        Assert.False(Shown("Dialog") || Shown("TopBar"));
    }

    [Fact]
    public void D3_DialogsGoOutAndComeBackAndMoveOutAllSkipsThoseLeaving()
    {
        Program.Start("Demo04");
        Do("wait 3.1");
        Assert.True(Shown("Dialog1") && Shown("Dialog4"));
        Do("click Dialog2");
        Assert.False(Shown("Dialog2"));
        Assert.False(Clickable("Dialog2"));
        Do("wait 0.5", "click MoveOutAll");
        // MoveOutAll hides the dialogs still showing; Dialog2, already leaving, is skipped and so
        // comes back before the others.
        Assert.False(Shown("Dialog1") || Shown("Dialog3"));
        Do("wait 1.1");
        Assert.True(Shown("Dialog2"));
        Assert.False(Shown("Dialog1"));
        Do("wait 0.5");
        Assert.True(Shown("Dialog1") && Shown("Dialog3") && Shown("Dialog4"));
        Do("click HideAll", "wait 1.5");
        Assert.False(Shown("Dialog1") || Shown("TopBar"));
    }
}
