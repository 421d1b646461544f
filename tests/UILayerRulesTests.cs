/*
 * Checks the UI layer against a small form view written to a temporary resources folder: one
 * button whose click id is serialized in the view, one whose ids are set in code. Record turns
 * each delivered event into "widget name:tag", so a test compares string lists. The second test
 * covers how UIManager keys forms by path, destroys unpooled forms a frame after closing and hides
 * pooled ones for reuse.
 */
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using UnityEngine.StandIn;
using Xunit;

// The S layer's forms and UI events: taps and drags on a form's widgets reach the UIEventManager listeners, and
// UIManager opens, reuses and closes forms by path.
[Collection("Engine")]
public class UILayerRulesTests
{
    private const string FormPath = "UITest/UITestForm";

    /// <summary>
    /// formWidgets follows this list's order, so index 0 is Button_Ok and index 1 is Button_Drag in
    /// the tests.
    /// </summary>
    private const string FormView = @"{ ""components"": [ { ""type"": ""UIFormScript"",
        ""formWidgets"": [ { ""ref"": ""Panel/Button_Ok"" }, { ""ref"": ""Panel/Button_Drag"" } ] } ],
      ""children"": [ { ""name"": ""Panel"", ""children"": [
        { ""name"": ""Button_Ok"", ""pos"": [100, 100, 0], ""components"": [ { ""type"": ""UIEventScript"", ""m_onClickEventID"": ""AppCommon_Exit"" } ] },
        { ""name"": ""Button_Drag"", ""pos"": [300, 100, 0], ""components"": [ { ""type"": ""UIEventScript"" } ] } ] } ] }";

    private readonly List<string> m_events = new List<string>();

    private void Record(UIEvent uiEvent)
    {
        // An event dispatched in code has no source widget and is logged with a dash.
        m_events.Add((uiEvent.srcWidget == null ? "-" : uiEvent.srcWidget.name) + ":" + uiEvent.eventParams.tag);
    }

    private static void WithFormView(System.Action test)
    {
        string oldRoot = Engine.RepoRoot;
        string root = Path.Combine(Path.GetTempPath(), "ui-layer-tests");
        Directory.CreateDirectory(Path.Combine(root, "Resources", "UITest"));
        File.WriteAllText(Path.Combine(root, "Resources", FormPath + ".json"), FormView);
        // Resets before switching the root and again in finally, so the form loaded here does not
        // carry over into other tests; the old root is put back afterwards.
        Engine.Reset();
        Engine.RepoRoot = root;
        try
        {
            test();
        }
        finally
        {
            Engine.Reset();
            Engine.RepoRoot = oldRoot;
        }
    }

    [Fact]
    public void TapsAndDragsOnFormWidgetsReachTheirListenersUnlessDisabled()
    {
        WithFormView(() =>
        {
            UIEventManager events = Singleton<UIEventManager>.GetInstance();
            UIFormScript form = Singleton<UIManager>.GetInstance().OpenForm(FormPath, false, true);
            events.AddUIEventListener(enUIEventID.AppCommon_Exit, Record);
            events.AddUIEventListener(enUIEventID.AppCommon_CanelExit, Record);
            try
            {
                // The click id comes from the view's serialized m_onClickEventID.
                Engine.Tap("Button_Ok");
                // Default params give tag 0.
                Assert.Equal(new[] { "Button_Ok:0" }, m_events);

                // A disabled script dispatches nothing.
                form.formWidgets[0].GetComponent<UIEventScript>().enabled = false;
                Engine.Tap("Button_Ok");
                // Still only the entry from the first tap.
                Assert.Single(m_events);

                // Ids set in code, with their params, per event kind.
                UIEventScript drag = form.formWidgets[1].GetComponent<UIEventScript>();
                drag.SetUIEvent(enUIEventType.Click, enUIEventID.AppCommon_CanelExit, new stUIEventParams { tag = 7 });
                drag.SetUIEvent(enUIEventType.DragStart, enUIEventID.AppCommon_Exit, new stUIEventParams { tag = 1 });
                drag.SetUIEvent(enUIEventType.Drag, enUIEventID.AppCommon_Exit, new stUIEventParams { tag = 2 });
                drag.SetUIEvent(enUIEventType.DragEnd, enUIEventID.AppCommon_Exit, new stUIEventParams { tag = 3 });
                m_events.Clear();
                Engine.Tap("Button_Drag");
                // The Click id set in code, with its tag 7, is what a tap on Button_Drag now
                // sends.
                Assert.Equal(new[] { "Button_Drag:7" }, m_events);

                m_events.Clear();
                // The engine's drag from Button_Drag onto Button_Ok yields one start, five moves
                // and one end, 7 events, each carrying the tag set above for its kind.
                Engine.Drag("Button_Drag", "Button_Ok");
                Assert.Equal("Button_Drag:1", m_events[0]);
                Assert.Equal(5, m_events.FindAll(e => e == "Button_Drag:2").Count);
                Assert.Equal("Button_Drag:3", m_events[m_events.Count - 1]);
                Assert.Equal(7, m_events.Count);

                // Listeners are multicast and each removal takes off one registration of the same method.
                events.AddUIEventListener(enUIEventID.AppCommon_CanelExit, Record);
                m_events.Clear();
                events.DispatchUIEvent(enUIEventID.AppCommon_CanelExit, new stUIEventParams { tag = 4 });
                // Two registrations of Record mean one dispatch is recorded twice.
                Assert.Equal(new[] { "-:4", "-:4" }, m_events);
                events.RemoveUIEventListener(enUIEventID.AppCommon_CanelExit, Record);
                events.RemoveUIEventListener(enUIEventID.AppCommon_CanelExit, Record);
                m_events.Clear();
                events.DispatchUIEvent(enUIEventID.AppCommon_CanelExit);
                Assert.Empty(m_events);
            }
            finally
            {
                // Done in finally so the listeners do not stay on the singleton manager if an
                // assertion fails.
                events.RemoveUIEventListener(enUIEventID.AppCommon_Exit, Record);
                events.RemoveUIEventListener(enUIEventID.AppCommon_CanelExit, Record);
            }
        });
    }

    [Fact]
    public void FormsOpenOncePerPathAndCloseByFormOrPath()
    {
        WithFormView(() =>
        {
            UIManager ui = Singleton<UIManager>.GetInstance();
            // The .prefab suffix and the bare path name the same form, so the second open returns
            // this instance instead of loading another.
            UIFormScript form = ui.OpenForm(FormPath + ".prefab", false, true);
            Assert.NotNull(form);
            Assert.Equal(2, form.formWidgets.Length);
            Assert.Same(ui.formCamera, form.canvas.worldCamera);
            Assert.Same(form, ui.OpenForm(FormPath, false, true));

            ui.CloseForm(FormPath + ".prefab");
            // The closed form is destroyed by the next frame, after which comparing it to null is
            // true.
            Engine.Tick();
            Assert.True(form == null);
            Assert.Empty(ui.GetForms());
            Assert.Null(Engine.Find("UITestForm"));
            // Closing a null form returns without throwing.
            ui.CloseForm((UIFormScript)null);

            // A pooled form is hidden on close and comes back on the next open.
            UIFormScript pooled = ui.OpenForm(FormPath, true, true);
            Assert.NotSame(form, pooled);
            ui.CloseForm(pooled);
            Engine.Tick();
            // A pooled form survives close but is deactivated; the next open reactivates the same
            // object, and it is listed once.
            Assert.False(pooled == null);
            Assert.False(pooled.gameObject.activeSelf);
            Assert.Same(pooled, ui.OpenForm(FormPath, true, true));
            Assert.True(pooled.gameObject.activeSelf);
            Assert.Single(ui.GetForms());
        });
    }
}
