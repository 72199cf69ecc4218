/*
 * After DelayTimer seconds, spawns the dialog prefab for ReplicaId if GameEnvironment still marks
 * that replica for showing, and clears the mark so it appears once. When NextReplic is set and a
 * dialog did appear, it waits until that dialog object is gone and then enables the next
 * ShowDialog, chaining replicas one after another. Finally it removes either itself or its whole
 * GameObject.
 */
using UnityEngine;
using System.Collections;


public class ShowDialog : MonoBehaviour
{
    public string ReplicaId;

    public bool NoIncoming;
    public bool NoStartTime;

    public float DelayTimer;

    public bool DelGameObject;

    public ShowDialog NextReplic;

    void Start()
    {
        StartCoroutine(DelayMake());
    }

    IEnumerator DelayMake()
    {
        yield return new WaitForSeconds(DelayTimer);

        GameObject go = MakeDialog();

        if (NextReplic && go)
        {
            while (go)
                yield return null;

            // If the next replica was disabled, enabling it runs its Start and so begins its own
            // delay.
            NextReplic.enabled = true;
        }

        DestroyThis();
    }

    GameObject MakeDialog()
    {
        DialogReplica repl = GameEnvironment.GetDialogReplica(ReplicaId);

        if (repl != null  && repl.Show && !repl.DontShow)
        {
            // The flag is cleared before spawning, so later requests for this replica return null.
            repl.Show = false;
            GameObject Go = Instantiate(repl.Pref);

            UI_ShowDialog shd = Go.GetComponent<UI_ShowDialog>();

            shd.Replica = repl;
            shd.NoIncoming = NoIncoming;
            shd.NoStartTime = NoStartTime;

            return Go;
        }
        return null;
    }

    void DestroyThis()
    {
        if (DelGameObject)
            Destroy(gameObject);
        else
            Destroy(this);
    }
}
