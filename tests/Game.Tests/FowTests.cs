/*
 * Checks the fog of war over the cargo bay. Each Fog_ tile is a child of Cargo Bay FOW; its sprite
 * alpha is 1 while hidden and drops to 0.05 once a marine's view reaches it, which also turns off
 * its box collider. A head wound shrinks the marine's view detector, so the same walk reveals
 * fewer tiles.
 */
using System.IO;
using UnityEngine;
using Xunit;

public class FowTests
{
    private static float Fog(string tile)
    {
        // The tile's sprite alpha is the value the fog fades, so 1 means hidden and 0.05 means
        // seen.
        return GameObject.Find(tile).GetComponent<SpriteRenderer>().color.a;
    }

    // Cernd walks from (0,0) to (10,0) with a view of radius 0.7 × 8 = 5.6; tile (10,5) comes within 4.5 of him.
    private static void CerndWalks(Session session)
    {
        session.Run("key 3");
        session.Run("rclick 10 0");
        session.Wait(4);
    }

    [Fact]
    public void FogLaidAtStartFadesWhereAMarineLooks()
    {
        Session session = new Session(TextWriter.Null);
        // Every fog tile exists from the first frame, before any marine has looked.
        Assert.Equal(7442, GameObject.Find("Cargo Bay FOW").transform.childCount);
        Assert.True(GameObject.Find("Cargo Bay").activeInHierarchy);
        Assert.Equal(1f, Fog("Fog_X70Y30"));

        CerndWalks(session);

        Assert.Equal(10f, GameObject.Find("Cernd").transform.position.x, 1);
        Assert.Equal(0.05f, Fog("Fog_X70Y30"));
        Assert.Equal(0.05f, Fog("Fog_X70Y35"));
        // A revealed tile also loses its collider, not only its colour.
        Assert.False(GameObject.Find("Fog_X70Y30").GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(1f, Fog("Fog_X80Y30"));
        Assert.Equal(1f, Fog("Fog_X70Y40"));
    }

    [Fact]
    public void HeadWoundNarrowsTheView()
    {
        Session session = new Session(TextWriter.Null);
        GameObject cernd = GameObject.Find("Cernd");
        cernd.GetComponent<WhoAmI>().GainWound("head");

        CerndWalks(session);

        // The detector's scale drops from 0.7 to 0.56, a factor of 0.8. As a result Fog_X70Y35,
        // seen in the unwounded walk, stays fully hidden.
        Assert.Equal(0.56f, cernd.GetComponentInChildren<FoV_Enemy_Detector>().transform.localScale.x, 3);
        Assert.Equal(0.05f, Fog("Fog_X70Y30"));
        Assert.Equal(1f, Fog("Fog_X70Y35"));
    }
}
