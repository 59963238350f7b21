/*
 * Drives marine movement through mouse input. A single selected marine walks to a right-click,
 * while the whole squad moves into formation slots whose reticles turn when dragged with the right
 * button held. Near compares positions in the plane within 0.05. Mouse converts world coordinates
 * to screen space through the main camera, so it depends on where the camera sits at that frame.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MoveTests
{
    static Session Start()
    {
        Session session = new Session(TextWriter.Null);
        session.Wait(8);
        return session;
    }

    static void Near(Vector2 expected, Vector3 actual)
    {
        // The Vector3 converts implicitly to Vector2, dropping z, so only x and y are compared.
        Assert.True(Vector2.Distance(expected, actual) < 0.05f, $"expected {expected}, was {actual}");
    }

    static void Mouse(float x, float y)
    {
        Input.SetMousePosition(Camera.main.WorldToScreenPoint(new Vector3(x, y, 0)));
    }

    [Fact]
    public void OneMarineWalksToTheClickAndIdles_GroupWalksToTheTurnedFormation()
    {
        Session session = Start();
        GameObject cernd = GameObject.Find("Cernd");
        Animator body = cernd.GetComponentInChildren<Animator>();

        session.Run("key 3");
        session.Run("rclick 6 4");
        // The reticle appears at the click at once. The walk faces NE because 6,4 lies up and to
        // the right of Cernd's start.
        Near(new Vector2(6, 4), GameObject.Find("Cernd_reticle").transform.position);
        Assert.Equal("WalkNE_Cernd", body.CurrentState);
        session.Wait(4);
        Near(new Vector2(6, 4), cernd.transform.position);
        Assert.Equal("IdleNE_Cernd", body.CurrentState);
        // On arrival the walk becomes the idle for the same heading, and the reticle is removed.
        Assert.Null(GameObject.Find("Cernd_reticle"));

        session.Run("key q");
        // The drag is built from raw input: move to 8,3, press the right button a frame later,
        // then move to 12,7 while holding it. The formation anchors at 8,3 and turns toward the
        // pointer.
        Mouse(8, 3);
        session.Frames(1);
        Input.SetMouseButton(1, true);
        session.Frames(1);
        Mouse(12, 7);
        session.Wait(0.5f);
        GameObject[] slots = Enumerable.Range(1, 5).Select(k => GameObject.Find("Slot" + k + "_greenReticleRotate")).ToArray();
        Assert.All(slots, Assert.NotNull);
        Vector3 slot1 = slots[0].transform.position;
        // Slot 1 stays one unit from the 8,3 anchor but no longer sits at 9,3, where it would be
        // unturned.
        Assert.True(Vector2.Distance(new Vector2(9, 3), slot1) > 0.5f, "the formation turned while held");
        Assert.Equal(1f, Vector2.Distance(new Vector2(8, 3), slot1), 2);
        Vector3[] targets = slots.Select(s => s.transform.position).ToArray();
        Input.SetMouseButton(1, false);
        session.Wait(6);
        foreach (GameObject marine in Kit.Asset<ListSO>("unitList").gameObjectList)
        {
            // The release frame turns the reticles once more before they are read.
            Vector2 slot = Kit.Asset<StopMovingSO>().GetDestination(marine);
            // SlotPosition runs from 1 to 5, hence the minus one to index targets. The wider 0.2
            // tolerance allows for the release frame's extra turn.
            Assert.True(Vector2.Distance(targets[marine.GetComponent<WhoAmI>().SlotPosition() - 1], slot) < 0.2f);
            Near(slot, marine.transform.position);
            Assert.StartsWith("Idle", marine.GetComponentInChildren<Animator>().CurrentState);
        }
    }

    [Fact]
    public void NonpassableTakesTheClick_KeysAndButtonsChooseTheFormation()
    {
        Session session = Start();
        var marines = Kit.Asset<ListSO>("unitList").gameObjectList;
        Vector3[] start = marines.Select(m => m.transform.position).ToArray();
        // At start, Double Line's highlight is on and Pentagon's is off.
        Assert.True(GameObject.Find("Double Line").transform.GetChild(0).GetComponent<SpriteRenderer>().enabled);
        Assert.False(GameObject.Find("Pentagon").transform.GetChild(0).GetComponent<SpriteRenderer>().enabled);

        session.Run("key 3");
        // Both orders start on nonpassable ground, a click at 0,12 and a drag from 0,-12, so every
        // position stays exactly where it began.
        session.Run("rclick 0 12");
        session.Run("key q");
        session.Run("rdrag 0 -12 3 -5");
        session.Wait(2);
        Assert.Equal(start, marines.Select(m => m.transform.position));

        // Pentagon offsets per slot 1..5, then Pyramid's.
        session.Run("key 9");
        session.Run("rclick 0 -5");
        session.Wait(5);
        // For the click at 0,-5, slot 1 lands 2 higher at 0,-3. For Pyramid's click at 5,5, slot 1
        // lands at 5,7.
        Vector2[] pentagon = { new Vector2(0, -3), new Vector2(-2, -5), new Vector2(2, -5), new Vector2(1, -7), new Vector2(-1, -7) };
        foreach (GameObject marine in marines)
        {
            Near(pentagon[marine.GetComponent<WhoAmI>().SlotPosition() - 1], marine.transform.position);
        }
        // The Pyramid button chooses the formation the same way key 9 chose Pentagon.
        session.Run("button Pyramid");
        session.Run("rclick 5 5");
        session.Wait(5);
        Vector2[] pyramid = { new Vector2(5, 7), new Vector2(6, 5), new Vector2(4, 5), new Vector2(7, 3), new Vector2(3, 3) };
        foreach (GameObject marine in marines)
        {
            Near(pyramid[marine.GetComponent<WhoAmI>().SlotPosition() - 1], marine.transform.position);
        }
    }

    [Fact]
    public void DoubleClickOnAPortraitCentresTheCameraOnItsMarine()
    {
        Session session = Start();
        session.Run("key 3");
        session.Run("rclick 4 -6");
        session.Wait(4);
        Vector3 profile = GameObject.Find("Cernd Profile").transform.position;

        // The double-click lands on the portrait's own position after Cernd has moved to 4,-6. The
        // camera then centres on him in x and y, while z stays at -10.
        session.Run($"dblclick {profile.x} {profile.y}");
        session.Wait(5);

        Near(new Vector2(4, -6), Camera.main.transform.position);
        Assert.Equal(-10f, Camera.main.transform.position.z);
    }
}
