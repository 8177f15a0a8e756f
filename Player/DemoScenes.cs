/*
 * Builds three demo scene hierarchies in code, each under its own new "UI Root" with one demo
 * component whose fields get the panels made here. Frame makes the titles, bars and hide-all
 * button every demo shares and returns them in a fixed order that each demo copies into its title
 * and bar fields by index 0 to 3. Panels that must react to clicks come from PanelButton, which
 * makes the panel object itself a button wired by method name to the demo component.
 */
using UnityEngine;
using static Build;

/// <summary>The three demo scenes of the GUI animation kit.</summary>
public static class DemoScenes
{
    /// <summary>Titles, bars with the eight scene buttons, and the hide-all button that every demo has.</summary>
    static GUIAnimNGUI[] Frame(GameObject root, MonoBehaviour demo)
    {
        var title1 = Panel("Title1", root);
        var title2 = Panel("Title2", root);
        var top = Panel("TopBar", root);
        var bottom = Panel("BottomBar", root);
        for (int i = 1; i <= 8; i++)
        {
            // These scene buttons get a collider but no UIButton, so clicking them calls nothing
            // here; their sprites run from "Demo 1" to "Demo 8".
            var go = Sprite("ButtonDemoscene" + i + " (TextMesh)", top.gameObject, "Demo " + i).gameObject;
            go.AddComponent<BoxCollider>();
        }
        Button("HideAll", bottom.gameObject, demo, "HideAllGUIs");
        return new[] { title1, title2, top, bottom };
    }

    /// <summary>
    /// Unlike Build.Button, the result keeps its GUIAnimNGUI, so the same object both animates and
    /// takes clicks; the handler gets no arguments.
    /// </summary>
    static GUIAnimNGUI PanelButton(string name, GameObject parent, MonoBehaviour target, string method)
    {
        var panel = Panel(name, parent);
        panel.gameObject.AddComponent<BoxCollider>();
        panel.gameObject.AddComponent<UIButton>().onClick.Add(Call(target, method));
        return panel;
    }

    public static void Demo01()
    {
        var root = Go("UI Root");
        var demo = Go("Demo01", root).AddComponent<Demo01_NGUI>();
        var f = Frame(root, demo);
        demo.m_Title1 = f[0]; demo.m_Title2 = f[1]; demo.m_TopBar = f[2]; demo.m_BottomBar = f[3];
        demo.m_TopLeft_A = PanelButton("TopLeft", root, demo, "OnButton_TopLeft");
        demo.m_TopLeft_B = Panel("TopLeftPanel", root);
        demo.m_BottomLeft_A = PanelButton("BottomLeft", root, demo, "OnButton_BottomLeft");
        demo.m_BottomLeft_B = Panel("BottomLeftPanel", root);
        demo.m_RightBar_A = PanelButton("RightBar", root, demo, "OnButton_RightBar");
        demo.m_RightBar_B = Panel("RightBarPanel", root);
        // This close button sits inside the right bar panel and calls the same handler as the
        // right bar trigger.
        demo.m_RightBar_C = PanelButton("RightBarClose", demo.m_RightBar_B.gameObject, demo, "OnButton_RightBar");
        // Each target panel gets three child panels named after it, for example TopLeftPanelItem1
        // to TopLeftPanelItem3.
        foreach (var panel in new[] { demo.m_TopLeft_B, demo.m_BottomLeft_B, demo.m_RightBar_B })
            for (int i = 1; i <= 3; i++) Panel(panel.name + "Item" + i, panel.gameObject);
    }

    public static void Demo02()
    {
        var root = Go("UI Root");
        var demo = Go("Demo02", root).AddComponent<Demo02_NGUI>();
        var f = Frame(root, demo);
        demo.m_Title1 = f[0]; demo.m_Title2 = f[1]; demo.m_TopBar = f[2]; demo.m_BottomBar = f[3];
        demo.m_Dialog = Panel("Dialog", root);
        // Each edge button calls a handler built from its name, so UpperLeft calls
        // OnButton_UpperLeft; a renamed edge must match a method on the demo component.
        foreach (var edge in new[] { "UpperEdge", "LeftEdge", "RightEdge", "BottomEdge", "UpperLeft", "UpperRight", "BottomLeft", "BottomRight", "Center" })
            Button(edge, demo.m_Dialog.gameObject, demo, "OnButton_" + edge);
    }

    public static void Demo04()
    {
        var root = Go("UI Root");
        var demo = Go("Demo04", root).AddComponent<Demo04_NGUI>();
        var f = Frame(root, demo);
        demo.m_Title1 = f[0]; demo.m_Title2 = f[1]; demo.m_TopBar = f[2]; demo.m_BottomBar = f[3];
        demo.m_Dialog1 = PanelButton("Dialog1", root, demo, "OnButton_Dialog1");
        demo.m_Dialog2 = PanelButton("Dialog2", root, demo, "OnButton_Dialog2");
        demo.m_Dialog3 = PanelButton("Dialog3", root, demo, "OnButton_Dialog3");
        demo.m_Dialog4 = PanelButton("Dialog4", root, demo, "OnButton_Dialog4");
        // f[3] is the bottom bar, so this button sits beside HideAll.
        Button("MoveOutAll", f[3].gameObject, demo, "OnButton_MoveOutAllDialogs");
    }
}
