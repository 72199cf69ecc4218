/*
 * Plays a reward fountain: coins, crystals and an optional box spawn around Source, glide to
 * points around Destination, then are pulled into the ship and destroyed. Fontain and FontainCry
 * spawn items into lst over TimeStream seconds. Magnit later moves arrived items from lst to mag.
 * Update flies lst items to their end point and enables each one on arrival, and pulls mag items
 * toward ShipContol.Instance. Once mag empties, the object destroys itself, and OnDestroy sets the
 * stage totals from their starting values.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class FontainOfCoins : MonoBehaviour {

    public Transform Source;
    public float SourceRadius;
    public Transform Destination;
    public float Radius;

    public float TimeStream = 2f;
    public float SpeedUp = 1f;

    public int Count;
    public GameObject[] Coin;
    public GameObject[] Crystal;
    public GameObject Box;
    public int CoinsAmound = 1000;
    public int CrystalAmound = 10;
    public bool IsWin;


    /// <summary>
    /// True from Start until OnDestroy.
    /// </summary>
    public static bool isWork;

    /// <summary>
    /// lst holds items still flying to Destination; mag holds items being pulled to the ship.
    /// Magnit moves each entry from the first to the second.
    /// </summary>
    List<coin_move> lst,mag;
    int state=0;


    public float timeBerfoMagnit = 0.5f;
    public float timeForMagnit = 1f;
    float tm = 0f;
    float Coins;
    int startCoins;
    int startCrystal;

    public float MagnitTime = 1f;

	// Use this for initialization
	void Start () {

        isWork = true;

        lst = new List<coin_move>();
        mag = new List<coin_move>();
        StartCoroutine(Fontain());
        StartCoroutine(FontainCry());
        StartCoroutine(Magnit());
        tm = 0;
        // Integer division happens before the float conversion, so 1000 over 30 gives 33; Count
        // must be above zero.
        Coins = CoinsAmound / Count;

        // Stage totals at start; OnDestroy rebuilds the totals from these rather than adding to
        // what was collected meanwhile.
        startCoins = StageEnviroment.Coins;
        startCrystal = StageEnviroment.Crystals;

	}

    IEnumerator FontainCry()
    {
        // Waits out any revive in progress before spawning.
        while (CameraSlider.isRevive)
            yield return null;
        float dt = TimeStream / CrystalAmound;
        for (int i = 0; i < CrystalAmound; i++)
        {
            // A random XZ offset within Radius: a random direction scaled by a random length up to
            // Radius.
            Vector3 rnd = new Vector3(Random.Range(-Radius, Radius), 0, Random.Range(-Radius, Radius));
            rnd.Normalize();
            rnd *= Random.Range(0, Radius);

            Vector3 Srnd = new Vector3(Random.Range(-SourceRadius, SourceRadius), 0, Random.Range(-SourceRadius, SourceRadius));
            Srnd.Normalize();
            Srnd *= Random.Range(0, SourceRadius);

            GameObject go = Instantiate(Crystal[Random.Range(0, Crystal.Length)]);
            CoinBonus c = go.GetComponent<CoinBonus>();
            c.CrystalsCount = 1;
            lst.Add(new coin_move(c, Source.position+Srnd, Destination.position+rnd));

            // Spreads the crystals evenly over TimeStream, e.g. 10 over 2 s is one every 0.2 s.
            yield return new WaitForSeconds(dt);
        }
    }

    IEnumerator Fontain()
    {
        while (CameraSlider.isRevive)
            yield return null;
        if (Box)
        {
            GameObject pref = Box;
            SpecialLoot s = Box.GetComponent<SpecialLoot>();
            Modificator Mod=null;
            // If the box names a mod that is enabled and has a DropIfModEnabled prefab, that
            // prefab is spawned instead.
            if(s.Mod!=ModsType.None)
            {
                Mod=GameEnvironment.ModList[(int)s.Mod];
            }
            if(Mod!=null&&Mod.Enabled)
            {
                if(s.DropIfModEnabled)
                {
                    pref= s.DropIfModEnabled;
                }
            }
            GameObject go = Instantiate(pref);
            CoinBonus c = go.GetComponent<CoinBonus>();
            coin_move cm = new coin_move(c, Source.position, Destination.position);
            // kf 0.1 makes the box's pull to the ship take ten times as long, because Magnit
            // copies kf into the mag entry.
            cm.kf = 0.1f;
            lst.Add(cm);
        }
        float dt = TimeStream / Count;
        for (int i = 0; i < Count;)
        {
            // Spawns enough coins per step to keep up when frames outlast the interval: dt 0.02
            // with a 0.05 s frame gives 2 + 1 = 3 coins.
            int cnt = (int)(Time.deltaTime / dt) + 1;
            for(int cn=0;cn<cnt;cn++)
            {
                Vector3 rnd = new Vector3(Random.Range(-Radius, Radius), 0, Random.Range(-Radius, Radius));
                rnd.Normalize();
                rnd *= Random.Range(0, Radius);

                Vector3 Srnd = new Vector3(Random.Range(-SourceRadius, SourceRadius), 0, Random.Range(-SourceRadius, SourceRadius));
                Srnd.Normalize();
                Srnd *= Random.Range(0, SourceRadius);

                GameObject go = Instantiate(Coin[Random.Range(0, Coin.Length)]);
                CoinBonus c = go.GetComponent<CoinBonus>();
                c.CoinsCount = (int)Coins;
                lst.Add(new coin_move(c, Source.position+Srnd, Destination.position+rnd));
                // i is not checked inside the batch, so the last batch can spawn a few coins past
                // Count.
                i++;
            }

            yield return new WaitForSeconds(dt);
        }

    }

    /// <summary>
    /// Per-item flight record. The constructor zeroes the bonus's CoinsCount and Speed, disables it
    /// and places it at the start point. A disabled CoinBonus marks an item still in flight.
    /// </summary>
    class coin_move
    {
        public CoinBonus coin;
        public Vector3 start,end;
        public float tm;
        public float kf;
        public coin_move(CoinBonus c, Vector3 s, Vector3 e)
        {
            coin = c;
            start = s;
            end = e;
            coin.CoinsCount = 0;
            coin.Speed = 0;
            coin.enabled = false;
            coin.transform.position = s;
            tm = 0;
            kf = 1;
        }
    }

	// Update is called once per frame
	void Update () {
        {
            // Destroyed items are skipped, and enabled ones have already arrived and wait for
            // Magnit.
            foreach (coin_move c in lst)
            {
                if (!c.coin)
                    continue;
                if (c.coin.enabled)
                    continue;
                c.coin.gameObject.SetActive(true);
                c.tm += Time.deltaTime;
                // Each frame covers the fraction deltaTime*SpeedUp of the remaining distance (1/60
                // at 60 fps with SpeedUp 1), so items ease in and stop within 0.1 of the target.
                c.coin.transform.position = Vector3.Lerp(c.coin.transform.position, c.end, Time.deltaTime * SpeedUp);
                if ((c.coin.transform.position - c.end).magnitude < 0.1f)
                {
                    c.coin.enabled = true;
                }
            }
        }
        {
            foreach (coin_move c in mag)
            {
                if (!c.coin)
                    continue;
                c.coin.gameObject.SetActive(true);
                c.tm += Time.deltaTime*c.kf;
                // tm/MagnitTime rises to 1 while the lerp starts from the current position, so the
                // item speeds up and reaches the ship when tm hits MagnitTime, where it is
                // destroyed.
                c.coin.transform.position = Vector3.Lerp(c.coin.transform.position, ShipContol.Instance.transform.position, Mathf.Clamp01(c.tm / MagnitTime));
                if (c.tm >= MagnitTime)
                {
                    Destroy(c.coin.gameObject);
                }
            }
        }

	}

    IEnumerator Magnit()
    {
        while (CameraSlider.isRevive)
            yield return null;
        yield return new WaitForSeconds(timeBerfoMagnit);
        // Batch size is fixed from the frame time at this moment, while Fontain recomputes it
        // every step.
        float dt = timeForMagnit / Count;
        int cnt = (int)(Time.deltaTime / dt) + 1;
        while (lst.Count > 0)
        {
            int i = 0;
            // Removes destroyed entries from the front of lst.
            while (i < lst.Count && !lst[i].coin)
                lst.Remove(lst[i]);
            for (int cn = 0; cn < cnt; cn++)
            {
                // Only arrived items, whose bonus is enabled, move to mag; others are stepped over
                // by advancing i.
                if (lst.Count > i && lst[i].coin && lst[i].coin.enabled)
                {
                    coin_move cm = new coin_move(lst[i].coin, lst[i].coin.transform.position, Vector3.zero);
                    cm.kf = lst[i].kf;
                    mag.Add(cm);
                    lst.Remove(lst[i]);
                }
                else
                {
                    i++;
                }
                if (i >= lst.Count) break;
            }
            yield return new WaitForSeconds(dt);
        }
        // Waits, clearing destroyed entries from the front, until mag is empty.
        while (mag.Count > 0)
        {
            while (mag.Count > 0 && !mag[0].coin)
            {
                mag.Remove(mag[0]);
            }
            yield return null;
        }

        Destroy(gameObject, 0);
    }

    public void OnDestroy()
    {
       
        // Totals are set from the start values, so the result is the same however many items
        // reached the ship.
        StageEnviroment.Coins = startCoins + CoinsAmound;
		StageEnviroment.Crystals = startCrystal + CrystalAmound;
        // Win is set only by a win fountain and only when the stage was not lost.
        if(IsWin && !StageEnviroment.Lose)
        {
            StageEnviroment.Win = true;    
        }
        isWork = false;
    }

}
