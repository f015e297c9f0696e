/*
 * Tops up the static decoration pool availDeco_ and sauce pool availSauce_ with randomly chosen
 * entries of materialAll_ until each positive den…Need_ counter reaches zero. The counters are
 * handled one after another, from chocolate through to color. A local table id starts with the ids
 * of materials already in both pools. Each new pick adds its materialAll_ position to that table,
 * and candidates whose position is already there are skipped. For most counters a candidate must
 * pass GetOkashiDendouAvailable, have the genre set by the shared addTurn cycle (genre 2 on the
 * third step of the cycle, genre 1 otherwise) and pass a property test for that counter. When such
 * a walk ends with the counter still positive, one fallback pass takes untested genre-1 materials.
 * While nowAddMaterialToReserv_ is set, picks go to CopyMaterial with MakingForm.nextMaterial
 * instead of a pool, and any counter not met by both passes stays positive after the call.
 */
using System;

namespace form
{
    public partial class GameForm : MyFormBase
    {
        /// <summary>
        /// Works only through static state. It reads the den…Need_ counters, addTurn,
        /// nowAddMaterialToReserv_, materialAll_, availDeco_ and availSauce_, lowers the counters
        /// as picks are made and returns nothing. A caller learns the outcome by reading those
        /// fields afterwards.
        /// </summary>
        public static void SetAllNeedMaterial()
        {
            // Scan position shared by the primary walks below. A walk writes 0 here after a pick,
            // so the for increment resumes the ring walk one step past that walk's random start.
            int i = 0;
            // Random ring offset of the current primary walk. Each counter's walk overwrites it
            // with a fresh draw before scanning.
            int start = 0;
            // Read once on entry and used as both the trip count and the wrap point of the primary
            // walks. A walk therefore visits len ring positions between picks.
            int len = materialAll_.Size();
            // Table of taken materials with FLAG_YOBI_17 slots. Once the slots are full, later
            // picks find no free slot, are not recorded, and so are not excluded by later overlap
            // checks.
            int[] id = new int[FLAG_YOBI_17];
            // Marks each slot free with -1. The slot searches below stop at the first -1 they
            // meet, which is how an unused slot is recognised.
            for (int a = 0; a < id.Length; a++)
            {
                // A -1 never equals a scan position here, because positions start from start + i
                // or from n and are folded down, not below zero.
                id[a] = -1;
            }
            //予約素材を先に
            for (int a = 0; a < availDeco_.Size(); a++)
            {
                // Each material already in availDeco_ claims one free slot. If availDeco_ holds
                // more than FLAG_YOBI_17 entries, the surplus find no slot and are left out of the
                // table.
                for (int b = 0; b < id.Length; b++)
                {
                    // First-free-slot search. The break below keeps one material to one slot.
                    if (id[b] == -1)
                    {
                        // These slots receive the material's id_ field, while picks made later in
                        // this method store a position in materialAll_. The overlap checks compare
                        // a position against whatever value a slot holds.
                        id[b] = ((data.Material)availDeco_.ElementAt(a)).id_;
                        // Stop after the first free slot, so a single deco material never fills
                        // more than one entry.
                        break;
                    }
                }
            }
            // Sauce materials are entered after the decoration ones. When the two pools together
            // exceed FLAG_YOBI_17 entries, it is sauce ids that miss out on a slot.
            for (int a = 0; a < availSauce_.Size(); a++)
            {
                // Same first-free-slot search as for decorations, over the whole table each time.
                for (int b = 0; b < id.Length; b++)
                {
                    if (id[b] == -1)
                    {
                        // Stores the sauce material's id_, as the decoration loop does.
                        id[b] = ((data.Material)availSauce_.ElementAt(a)).id_;
                        break;
                    }
                }
            }
            // Chocolate counter. The while ends in an unconditional break, so its body runs at
            // most once and acts as an if on the counter being positive.
            while (denChocoNeed_ > 0)
            {

                // Start of the chocolate ring walk. Every candidate position is start + i folded
                // back by len.
                start = main.AppData.Random(len);
                // Up to len steps. A pick resets i, so a walk that picks can exceed len
                // iterations, but each reset comes with a counter decrement, and the walk stops
                // once the counter reaches zero.
                for (i = 0; i < len; i++)
                {
                    // Ring position. With len 10 and start 7, i = 0, 1, 2 gives 7, 8, 9, and i = 3
                    // gives 10, which the next step folds to 0.
                    int j = start + i;
                    // One subtraction suffices because start + i stays below 2·len whenever start
                    // is below len.
                    if (j >= len)
                    {
                        j -= len;
                    }
                    // Genre wanted for this candidate: 1, or 2 when addTurn is 2. With addTurn 0
                    // on entry, successive picks ask for genre 1, 1, 2, 1, 1, 2 and so on.
                    int gen = 1;
                    if (addTurn == 2)
                    {
                        gen = 2;
                    }

                    // The candidate must pass the availability check for its position and have
                    // exactly the wanted genre. A wrong genre is only skipped for this step and
                    // may be accepted later in the walk once addTurn has moved.
                    if (data.Material.GetOkashiDendouAvailable(j) &&
                        ((data.Material)materialAll_.ElementAt(j)).genre_ == gen)
                    {
                        // Set when the position is found in the id table, meaning it was picked
                        // earlier in this call or a slot holds an equal id_ value.
                        bool overlap = false;
                        for (int a = 0; a < id.Length; a++)
                        {
                            // Linear scan of all FLAG_YOBI_17 slots. Free slots hold -1 and never
                            // match.
                            if (id[a] == j)
                            {
                                overlap = true;
                                break;
                            }
                        }
                        // Taken materials are passed over without touching the counter or addTurn.
                        if (!overlap)
                        {
                            // Chocolate test: chocolate_ must be at least 1. A value of 0 or below
                            // rejects the material for this counter, though it may still qualify
                            // in the fallback.
                            if (((data.Material)materialAll_.ElementAt(j)).chocolate_ >= 1)
                            {
                                // Record the position in the first free slot, so later steps and
                                // later counters skip this material.
                                for (int a = 0; a < id.Length; a++)
                                {
                                    if (id[a] == -1)
                                    {
                                        id[a] = j;
                                        break;
                                    }
                                }

                                // With this flag set, a pick is handed to MakingForm.nextMaterial
                                // through the material's CopyMaterial instead of joining a pool.
                                // Every pick in this method makes that same call on the same
                                // target.
                                if (nowAddMaterialToReserv_)
                                {
                                    ((data.Material)materialAll_.ElementAt(j)).CopyMaterial(MakingForm.nextMaterial);
                                }
                                else
                                {
                                    // The pool follows the genre that was wanted: genre 2 picks
                                    // join availSauce_, genre 1 picks join availDeco_.
                                    if (gen == 2)
                                    {
                                        // Sauce-side add for a genre 2 chocolate pick.
                                        availSauce_.AddElement(((data.Material)materialAll_.ElementAt(j)));

                                    }
                                    else
                                    {
                                        // Decoration-side add for a genre 1 chocolate pick.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(j)));
                                    }
                                }
                                // Restart the walk. The for increment turns this 0 into 1, so with
                                // start 7 the next candidate is 8. Positions passed over under the
                                // old genre are tried again under the new one.
                                i = 0;
                                // Advance the shared genre cycle 0, 1, 2, 0. The value is not
                                // reset in this method, so it carries into the next counter and
                                // into later calls.
                                addTurn++;
                                // Wraps addTurn back to 0 after 2, keeping it in the range the
                                // genre choice above reads.
                                if (addTurn >= 3)
                                {
                                    addTurn = 0;
                                }
                                // One chocolate requirement met. At zero the break ends the walk,
                                // and the fallback below is skipped by its own counter test.
                                denChocoNeed_--;
                                if (denChocoNeed_ <= 0)
                                {
                                    // Leaves the for loop. The fallback below is skipped because
                                    // its condition is now false.
                                    break;
                                }
                            }
                        }
                    }
                }

                //全滅していたら
                while (denChocoNeed_ > 0)
                {
                    // Fallback pass, reached when a full chocolate walk left the counter positive.
                    // Its random offset is drawn against FLAG_YOBI_17, not len.
                    int k = main.AppData.Random(FLAG_YOBI_17);
                    // Counts available genre-1 materials met in this pass, including ones rejected
                    // as already taken, and caps the pass at FLAG_YOBI_17 of them.
                    int genre1MaterialsSeen = 0;
                    // Visits materialAll_.Size() consecutive values of n from k, re-reading Size()
                    // on each loop test.
                    for (int n = k; n < (k + materialAll_.Size()); n++)
                    {
                        // Fold n back by FLAG_YOBI_17 once. With k = FLAG_YOBI_17 - 1, n = k + 1
                        // becomes 0. The wrap point here is FLAG_YOBI_17, not the list size the
                        // primary walk uses.
                        int a = n;
                        if (a >= FLAG_YOBI_17)
                        {
                            a -= FLAG_YOBI_17;
                        }
                        // Same availability check as the primary walk, but no chocolate test
                        // follows, so any available, untaken genre-1 material qualifies.
                        if (data.Material.GetOkashiDendouAvailable(a))
                        {
                            // The fallback wants genre 1 whatever addTurn holds, and it never
                            // advances addTurn.
                            if (((data.Material)materialAll_.ElementAt(a)).genre_ == 1)
                            {
                                // Overlap flag for the fallback candidate, filled by the same
                                // table scan as in the primary walk.
                                bool overlap = false;
                                for (int b = 0; b < id.Length; b++)
                                {
                                    if (id[b] == a)
                                    {
                                        overlap = true;
                                        break;
                                    }
                                }
                                // A taken material is skipped but still counted in
                                // genre1MaterialsSeen below.
                                if (!overlap)
                                {
                                    // Record the fallback pick in the first free slot.
                                    for (int b = 0; b < id.Length; b++)
                                    {
                                        if (id[b] == -1)
                                        {
                                            id[b] = a;
                                            break;
                                        }
                                    }

                                    // With the flag clear, fallback picks go to availDeco_ only,
                                    // which matches their genre 1.
                                    if (nowAddMaterialToReserv_)
                                    {
                                        ((data.Material)materialAll_.ElementAt(a)).CopyMaterial(MakingForm.nextMaterial);
                                    }
                                    else
                                    {
                                        // Decoration-side add. The fallback never adds to
                                        // availSauce_.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(a)));
                                    }
                                    // There is no restart here. The for loop simply moves on to
                                    // the next n.
                                    denChocoNeed_--;
                                    if (denChocoNeed_ <= 0)
                                    {
                                        // Counter met. The break ends the fallback for loop early.
                                        break;
                                    }
                                }
                                // Counted after the overlap test, so a taken material still uses
                                // up one of the FLAG_YOBI_17 allowed visits.
                                genre1MaterialsSeen++;
                                if (genre1MaterialsSeen >= FLAG_YOBI_17)
                                {
                                    // Cap reached. The pass stops even if the counter is still
                                    // positive.
                                    break;
                                }
                            }
                        }
                    }
                    // Ends the inner while after one fallback pass, so a counter still positive
                    // here stays positive when the method returns.
                    break;
                }
                // Leaves the chocolate section. Control moves on to the fruit counter.
                break;
            }

            // Fruit counter, with the same walk-then-fallback shape. Picks made for chocolate sit
            // in the id table and are skipped here, and addTurn continues from where chocolate
            // left it.
            while (denFruitNeed_ > 0)
            {

                // Fresh random offset for the fruit walk. The chocolate start is not reused.
                start = main.AppData.Random(len);
                for (i = 0; i < len; i++)
                {
                    // Ring position folded by len, for example start 9 and i 2 with len 10 gives
                    // 11, then 1.
                    int j = start + i;
                    if (j >= len)
                    {
                        j -= len;
                    }
                    // Genre for this fruit candidate. If chocolate made two picks from addTurn 0,
                    // addTurn is now 2, so the first fruit pick must be genre 2.
                    int gen = 1;
                    if (addTurn == 2)
                    {
                        gen = 2;
                    }

                    // Availability and genre gate, identical to the chocolate walk.
                    if (data.Material.GetOkashiDendouAvailable(j) &&
                        ((data.Material)materialAll_.ElementAt(j)).genre_ == gen)
                    {
                        // Overlap check against table entries from the pools and from chocolate
                        // picks.
                        bool overlap = false;
                        for (int a = 0; a < id.Length; a++)
                        {
                            if (id[a] == j)
                            {
                                overlap = true;
                                break;
                            }
                        }
                        if (!overlap)
                        {
                            // Fruit test: fruit_ of at least 1 accepts the material. Zero or
                            // negative rejects it.
                            if (((data.Material)materialAll_.ElementAt(j)).fruit_ >= 1)
                            {
                                // Slot the fruit pick so later counters cannot take it again.
                                for (int a = 0; a < id.Length; a++)
                                {
                                    if (id[a] == -1)
                                    {
                                        id[a] = j;
                                        break;
                                    }
                                }

                                // Reserve path. The pick goes to CopyMaterial with
                                // MakingForm.nextMaterial, and no pool grows.
                                if (nowAddMaterialToReserv_)
                                {
                                    ((data.Material)materialAll_.ElementAt(j)).CopyMaterial(MakingForm.nextMaterial);
                                }
                                else
                                {
                                    // Genre 2 fruit picks join availSauce_, genre 1 ones
                                    // availDeco_.
                                    if (gen == 2)
                                    {
                                        availSauce_.AddElement(((data.Material)materialAll_.ElementAt(j)));

                                    }
                                    else
                                    {
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(j)));
                                    }
                                }
                                // Restart the fruit walk at start + 1 after the for increment.
                                i = 0;
                                // Shared cycle advance. A fruit pick at addTurn 2 returns it to 0,
                                // so the next counter starts on genre 1.
                                addTurn++;
                                if (addTurn >= 3)
                                {
                                    addTurn = 0;
                                }
                                // One fruit requirement met. Zero ends the walk and skips the
                                // fallback.
                                denFruitNeed_--;
                                if (denFruitNeed_ <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                //全滅していたら
                while (denFruitNeed_ > 0)
                {
                    // Fruit fallback, entered only when the walk ended with fruit still owed. Its
                    // offset is drawn over FLAG_YOBI_17.
                    int k = main.AppData.Random(FLAG_YOBI_17);
                    int genre1MaterialsSeen = 0;
                    // At most materialAll_.Size() steps starting from k.
                    for (int n = k; n < (k + materialAll_.Size()); n++)
                    {
                        int a = n;
                        // Single fold by FLAG_YOBI_17, as in the chocolate fallback.
                        if (a >= FLAG_YOBI_17)
                        {
                            a -= FLAG_YOBI_17;
                        }
                        // Availability check only, with no fruit_ test.
                        if (data.Material.GetOkashiDendouAvailable(a))
                        {
                            // Genre 1 only, so a fallback fruit pick may have no fruit value at
                            // all.
                            if (((data.Material)materialAll_.ElementAt(a)).genre_ == 1)
                            {
                                bool overlap = false;
                                for (int b = 0; b < id.Length; b++)
                                {
                                    if (id[b] == a)
                                    {
                                        overlap = true;
                                        break;
                                    }
                                }
                                // Untaken materials are slotted and added. Taken ones are just
                                // counted.
                                if (!overlap)
                                {
                                    for (int b = 0; b < id.Length; b++)
                                    {
                                        if (id[b] == -1)
                                        {
                                            id[b] = a;
                                            break;
                                        }
                                    }

                                    if (nowAddMaterialToReserv_)
                                    {
                                        ((data.Material)materialAll_.ElementAt(a)).CopyMaterial(MakingForm.nextMaterial);
                                    }
                                    else
                                    {
                                        // Fallback picks land in availDeco_.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(a)));
                                    }
                                    // Lowers the fruit counter. addTurn is left unchanged in the
                                    // fallback.
                                    denFruitNeed_--;
                                    if (denFruitNeed_ <= 0)
                                    {
                                        break;
                                    }
                                }
                                // Visit cap shared by accepted and already-taken genre-1
                                // materials.
                                genre1MaterialsSeen++;
                                if (genre1MaterialsSeen >= FLAG_YOBI_17)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // Single fallback pass. Any fruit still owed stays in denFruitNeed_.
                    break;
                }
                // On to the hard-texture counter.
                break;
            }

            // Hard-texture counter. Candidates taken by chocolate or fruit are already in the
            // table and are skipped.
            while (denTexHardNeed_ > 0)
            {

                // New random start for the hard-texture walk.
                start = main.AppData.Random(len);
                for (i = 0; i < len; i++)
                {
                    int j = start + i;
                    if (j >= len)
                    {
                        j -= len;
                    }
                    // Genre from the current addTurn value, inherited from the previous counters'
                    // picks.
                    int gen = 1;
                    if (addTurn == 2)
                    {
                        gen = 2;
                    }

                    // Same availability and genre gate as above.
                    if (data.Material.GetOkashiDendouAvailable(j) &&
                        ((data.Material)materialAll_.ElementAt(j)).genre_ == gen)
                    {
                        // Overlap flag for this hard-texture candidate.
                        bool overlap = false;
                        for (int a = 0; a < id.Length; a++)
                        {
                            if (id[a] == j)
                            {
                                overlap = true;
                                break;
                            }
                        }
                        if (!overlap)
                        {
                            // Hard-texture test: tex_ of at least 1. Its opposite, tex_ of 0 or
                            // below, is the soft-texture test further down, so no material meets
                            // both.
                            if (((data.Material)materialAll_.ElementAt(j)).tex_ >= 1)
                            {
                                // Record the hard-texture pick in the table.
                                for (int a = 0; a < id.Length; a++)
                                {
                                    if (id[a] == -1)
                                    {
                                        id[a] = j;
                                        break;
                                    }
                                }

                                // Reserve path instead of a pool when nowAddMaterialToReserv_ is
                                // set.
                                if (nowAddMaterialToReserv_)
                                {
                                    ((data.Material)materialAll_.ElementAt(j)).CopyMaterial(MakingForm.nextMaterial);
                                }
                                else
                                {
                                    // Genre 2 goes to availSauce_, genre 1 to availDeco_.
                                    if (gen == 2)
                                    {
                                        availSauce_.AddElement(((data.Material)materialAll_.ElementAt(j)));

                                    }
                                    else
                                    {
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(j)));
                                    }
                                }
                                // Restart the walk from start + 1 once the increment runs.
                                i = 0;
                                // Cycle advance. Two hard-texture picks from addTurn 1 leave it at
                                // 0 (1 → 2 → 0).
                                addTurn++;
                                if (addTurn >= 3)
                                {
                                    addTurn = 0;
                                }
                                // Counts down the hard-texture requirement. Zero stops the walk.
                                denTexHardNeed_--;
                                if (denTexHardNeed_ <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }

                //全滅していたら
                while (denTexHardNeed_ > 0)
                {
                    // Hard-texture fallback offset, in the range Random gives for FLAG_YOBI_17.
                    int k = main.AppData.Random(FLAG_YOBI_17);
                    int genre1MaterialsSeen = 0;
                    // Walks materialAll_.Size() values of n.
                    for (int n = k; n < (k + materialAll_.Size()); n++)
                    {
                        int a = n;
                        // Fold once by FLAG_YOBI_17.
                        if (a >= FLAG_YOBI_17)
                        {
                            a -= FLAG_YOBI_17;
                        }
                        if (data.Material.GetOkashiDendouAvailable(a))
                        {
                            // Only genre 1 is tested here, and tex_ is not checked, so the
                            // fallback may add a material whose tex_ is 0.
                            if (((data.Material)materialAll_.ElementAt(a)).genre_ == 1)
                            {
                                bool overlap = false;
                                for (int b = 0; b < id.Length; b++)
                                {
                                    if (id[b] == a)
                                    {
                                        overlap = true;
                                        break;
                                    }
                                }
                                // Skip taken materials. Others are slotted and added.
                                if (!overlap)
                                {
                                    for (int b = 0; b < id.Length; b++)
                                    {
                                        if (id[b] == -1)
                                        {
                                            id[b] = a;
                                            break;
                                        }
                                    }

                                    if (nowAddMaterialToReserv_)
                                    {
                                        ((data.Material)materialAll_.ElementAt(a)).CopyMaterial(MakingForm.nextMaterial);
                                    }
                                    else
                                    {
                                        // Decoration pool for fallback picks.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(a)));
                                    }
                                    // Lowers the hard-texture counter without changing addTurn.
                                    denTexHardNeed_--;
                                    if (denTexHardNeed_ <= 0)
                                    {
                                        break;
                                    }
                                }
                                // Stops after FLAG_YOBI_17 available genre-1 materials have been
                                // visited.
                                genre1MaterialsSeen++;
                                if (genre1MaterialsSeen >= FLAG_YOBI_17)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // One fallback pass at most.
                    break;
                }
                // On to the soft-texture counter.
                break;
            }

            // Soft-texture counter. Hard-texture picks fail this test anyway, and they are also in
            // the table.
            while (denTexSoftNeed_ > 0)
            {

                // Random start for the soft-texture walk.
                start = main.AppData.Random(len);
                for (i = 0; i < len; i++)
                {
                    int j = start + i;
                    if (j >= len)
                    {
                        j -= len;
                    }
                    // Wanted genre for soft texture, still driven by addTurn.
                    int gen = 1;
                    if (addTurn == 2)
                    {
                        gen = 2;
                    }

                    // Availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(j) &&
                        ((data.Material)materialAll_.ElementAt(j)).genre_ == gen)
                    {
                        // Overlap flag for the soft-texture candidate.
                        bool overlap = false;
                        for (int a = 0; a < id.Length; a++)
                        {
                            if (id[a] == j)
                            {
                                overlap = true;
                                break;
                            }
                        }
                        if (!overlap)
                        {
                            // Soft-texture test: tex_ of 0 or below. For example, tex_ 0 passes
                            // here but fails the hard-texture test.
                            if (((data.Material)materialAll_.ElementAt(j)).tex_ <= 0)
                            {
                                // Slot the soft-texture pick.
                                for (int a = 0; a < id.Length; a++)
                                {
                                    if (id[a] == -1)
                                    {
                                        id[a] = j;
                                        break;
                                    }
                                }

                                // Reserve path while nowAddMaterialToReserv_ is set.
                                if (nowAddMaterialToReserv_)
                                {
                                    ((data.Material)materialAll_.ElementAt(j)).CopyMaterial(MakingForm.nextMaterial);
                                }
                                else
                                {
                                    // Pool by genre, sauce for genre 2.
                                    if (gen == 2)
                                    {
                                        availSauce_.AddElement(((data.Material)materialAll_.ElementAt(j)));

                                    }
                                    else
                                    {
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(j)));
                                    }
                                }
                                // Restart scan for the next soft-texture pick.
                                i = 0;
                                // Shared cycle advance.
                                addTurn++;
                                if (addTurn >= 3)
                                {
                                    addTurn = 0;
                                }
                                // Counts down the soft-texture requirement.
                                denTexSoftNeed_--;
                                if (denTexSoftNeed_ <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                //全滅していたら
                while (denTexSoftNeed_ > 0)
                {
                    // Soft-texture fallback, with its offset over FLAG_YOBI_17.
                    int k = main.AppData.Random(FLAG_YOBI_17);
                    int genre1MaterialsSeen = 0;
                    // Up to materialAll_.Size() steps.
                    for (int n = k; n < (k + materialAll_.Size()); n++)
                    {
                        int a = n;
                        // Fold by FLAG_YOBI_17.
                        if (a >= FLAG_YOBI_17)
                        {
                            a -= FLAG_YOBI_17;
                        }
                        if (data.Material.GetOkashiDendouAvailable(a))
                        {
                            // Genre 1 without a tex_ test, so a fallback pick here may have a
                            // positive tex_.
                            if (((data.Material)materialAll_.ElementAt(a)).genre_ == 1)
                            {
                                bool overlap = false;
                                for (int b = 0; b < id.Length; b++)
                                {
                                    if (id[b] == a)
                                    {
                                        overlap = true;
                                        break;
                                    }
                                }
                                // New genre-1 materials are slotted and added.
                                if (!overlap)
                                {
                                    for (int b = 0; b < id.Length; b++)
                                    {
                                        if (id[b] == -1)
                                        {
                                            id[b] = a;
                                            break;
                                        }
                                    }

                                    if (nowAddMaterialToReserv_)
                                    {
                                        ((data.Material)materialAll_.ElementAt(a)).CopyMaterial(MakingForm.nextMaterial);
                                    }
                                    else
                                    {
                                        // Fallback goes to availDeco_.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(a)));
                                    }
                                    // Lowers the soft-texture counter only.
                                    denTexSoftNeed_--;
                                    if (denTexSoftNeed_ <= 0)
                                    {
                                        break;
                                    }
                                }
                                // Cap on genre-1 visits.
                                genre1MaterialsSeen++;
                                if (genre1MaterialsSeen >= FLAG_YOBI_17)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // Ends the soft-texture fallback after one pass.
                    break;
                }
                // On to the denWahuuNeed_ counter.
                break;
            }

            // denWahuuNeed_ counter, with the same two-pass shape.
            while (denWahuuNeed_ > 0)
            {

                // Random start for the denWahuuNeed_ walk.
                start = main.AppData.Random(len);
                for (i = 0; i < len; i++)
                {
                    int j = start + i;
                    if (j >= len)
                    {
                        j -= len;
                    }
                    // Genre from addTurn.
                    int gen = 1;
                    if (addTurn == 2)
                    {
                        gen = 2;
                    }

                    // Availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(j) &&
                        ((data.Material)materialAll_.ElementAt(j)).genre_ == gen)
                    {
                        // Overlap check for this candidate.
                        bool overlap = false;
                        for (int a = 0; a < id.Length; a++)
                        {
                            if (id[a] == j)
                            {
                                overlap = true;
                                break;
                            }
                        }
                        if (!overlap)
                        {
                            // Test for this counter: wayou_ must be above 0. This is written with
                            // > 0, unlike the >= 1 used by several other counters.
                            if (((data.Material)materialAll_.ElementAt(j)).wayou_ > 0)
                            {
                                // Slot the pick.
                                for (int a = 0; a < id.Length; a++)
                                {
                                    if (id[a] == -1)
                                    {
                                        id[a] = j;
                                        break;
                                    }
                                }

                                // Reserve path.
                                if (nowAddMaterialToReserv_)
                                {
                                    ((data.Material)materialAll_.ElementAt(j)).CopyMaterial(MakingForm.nextMaterial);
                                }
                                else
                                {
                                    // Genre 2 to sauce, genre 1 to decoration.
                                    if (gen == 2)
                                    {
                                        availSauce_.AddElement(((data.Material)materialAll_.ElementAt(j)));

                                    }
                                    else
                                    {
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(j)));
                                    }
                                }
                                // Restart the walk.
                                i = 0;
                                // Cycle advance, carried into the sweet counter.
                                addTurn++;
                                if (addTurn >= 3)
                                {
                                    addTurn = 0;
                                }
                                // Lowers denWahuuNeed_ and stops the walk at zero.
                                denWahuuNeed_--;
                                if (denWahuuNeed_ <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                //全滅していたら
                while (denWahuuNeed_ > 0)
                {
                    // Fallback for denWahuuNeed_, offset over FLAG_YOBI_17.
                    int k = main.AppData.Random(FLAG_YOBI_17);
                    int genre1MaterialsSeen = 0;
                    // materialAll_.Size() steps from k.
                    for (int n = k; n < (k + materialAll_.Size()); n++)
                    {
                        int a = n;
                        // Single fold by FLAG_YOBI_17.
                        if (a >= FLAG_YOBI_17)
                        {
                            a -= FLAG_YOBI_17;
                        }
                        if (data.Material.GetOkashiDendouAvailable(a))
                        {
                            // Genre 1 with no wayou_ test.
                            if (((data.Material)materialAll_.ElementAt(a)).genre_ == 1)
                            {
                                bool overlap = false;
                                for (int b = 0; b < id.Length; b++)
                                {
                                    if (id[b] == a)
                                    {
                                        overlap = true;
                                        break;
                                    }
                                }
                                // Skip already-taken materials.
                                if (!overlap)
                                {
                                    for (int b = 0; b < id.Length; b++)
                                    {
                                        if (id[b] == -1)
                                        {
                                            id[b] = a;
                                            break;
                                        }
                                    }

                                    if (nowAddMaterialToReserv_)
                                    {
                                        ((data.Material)materialAll_.ElementAt(a)).CopyMaterial(MakingForm.nextMaterial);
                                    }
                                    else
                                    {
                                        // Decoration pool for fallback picks.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(a)));
                                    }
                                    // Lowers denWahuuNeed_ without moving addTurn.
                                    denWahuuNeed_--;
                                    if (denWahuuNeed_ <= 0)
                                    {
                                        break;
                                    }
                                }
                                // Visit cap.
                                genre1MaterialsSeen++;
                                if (genre1MaterialsSeen >= FLAG_YOBI_17)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // One fallback pass.
                    break;
                }
                // On to the sweet counter.
                break;
            }

            // Sweet counter, with the same two-pass shape.
            while (denSweetNeed_ > 0)
            {

                // Random start for the sweet walk.
                start = main.AppData.Random(len);
                for (i = 0; i < len; i++)
                {
                    int j = start + i;
                    if (j >= len)
                    {
                        j -= len;
                    }
                    // Genre from the cycle.
                    int gen = 1;
                    if (addTurn == 2)
                    {
                        gen = 2;
                    }

                    // Availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(j) &&
                        ((data.Material)materialAll_.ElementAt(j)).genre_ == gen)
                    {
                        // Overlap flag.
                        bool overlap = false;
                        for (int a = 0; a < id.Length; a++)
                        {
                            if (id[a] == j)
                            {
                                overlap = true;
                                break;
                            }
                        }
                        if (!overlap)
                        {
                            // Sweet test: sweet_ of at least 1. The bitter counter later requires
                            // sweet_ of 0 or below, so the two never accept the same material.
                            if (((data.Material)materialAll_.ElementAt(j)).sweet_ >= 1)
                            {
                                // Slot the sweet pick.
                                for (int a = 0; a < id.Length; a++)
                                {
                                    if (id[a] == -1)
                                    {
                                        id[a] = j;
                                        break;
                                    }
                                }

                                // Reserve path.
                                if (nowAddMaterialToReserv_)
                                {
                                    ((data.Material)materialAll_.ElementAt(j)).CopyMaterial(MakingForm.nextMaterial);
                                }
                                else
                                {
                                    // Pool by genre.
                                    if (gen == 2)
                                    {
                                        availSauce_.AddElement(((data.Material)materialAll_.ElementAt(j)));

                                    }
                                    else
                                    {
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(j)));
                                    }
                                }
                                // Restart from start + 1.
                                i = 0;
                                // Cycle advance. The height section that follows neither reads nor
                                // moves addTurn.
                                addTurn++;
                                if (addTurn >= 3)
                                {
                                    addTurn = 0;
                                }
                                // Lowers the sweet counter.
                                denSweetNeed_--;
                                if (denSweetNeed_ <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                //全滅していたら
                while (denSweetNeed_ > 0)
                {
                    // Sweet fallback offset.
                    int k = main.AppData.Random(FLAG_YOBI_17);
                    int genre1MaterialsSeen = 0;
                    // Up to materialAll_.Size() steps.
                    for (int n = k; n < (k + materialAll_.Size()); n++)
                    {
                        int a = n;
                        // Fold by FLAG_YOBI_17.
                        if (a >= FLAG_YOBI_17)
                        {
                            a -= FLAG_YOBI_17;
                        }
                        if (data.Material.GetOkashiDendouAvailable(a))
                        {
                            // Genre 1 with no sweet_ test.
                            if (((data.Material)materialAll_.ElementAt(a)).genre_ == 1)
                            {
                                bool overlap = false;
                                for (int b = 0; b < id.Length; b++)
                                {
                                    if (id[b] == a)
                                    {
                                        overlap = true;
                                        break;
                                    }
                                }
                                // Untaken materials are slotted and added.
                                if (!overlap)
                                {
                                    for (int b = 0; b < id.Length; b++)
                                    {
                                        if (id[b] == -1)
                                        {
                                            id[b] = a;
                                            break;
                                        }
                                    }

                                    if (nowAddMaterialToReserv_)
                                    {
                                        ((data.Material)materialAll_.ElementAt(a)).CopyMaterial(MakingForm.nextMaterial);
                                    }
                                    else
                                    {
                                        // Fallback decoration add.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(a)));
                                    }
                                    // Lowers the sweet counter.
                                    denSweetNeed_--;
                                    if (denSweetNeed_ <= 0)
                                    {
                                        break;
                                    }
                                }
                                // Cap on visited genre-1 materials.
                                genre1MaterialsSeen++;
                                if (genre1MaterialsSeen >= FLAG_YOBI_17)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // One fallback pass.
                    break;
                }
                // On to the height counter.
                break;
            }
            // Height counter. Unlike the cycled counters, its walk wants genre 1 on every step and
            // leaves addTurn alone.
            while (denHeightNeed_ > 0)
            {
                // Random start for the height walk.
                start = main.AppData.Random(len);
                for (i = 0; i < len; i++)
                {
                    int j = start + i;
                    if (j >= len)
                    {
                        j -= len;
                    }
                    // Fixed genre 1, so genre 2 materials are never picked for height, and the
                    // sauce pool is not touched here.
                    int gen = 1;

                    // Availability plus genre 1.
                    if (data.Material.GetOkashiDendouAvailable(j) &&
                        ((data.Material)materialAll_.ElementAt(j)).genre_ == gen)
                    {
                        // Overlap flag for the height candidate.
                        bool overlap = false;
                        for (int a = 0; a < id.Length; a++)
                        {
                            if (id[a] == j)
                            {
                                overlap = true;
                                break;
                            }
                        }
                        // Image height of the candidate, read from main.AppData.resMaterial_.img
                        // at the material's imgId_. It is read before the overlap test, so taken
                        // materials are looked up too.
                        int sz = main.AppData.resMaterial_.img[((data.Material)materialAll_.ElementAt(j)).imgId_].GetHeight();
                        if (!overlap)
                        {
                            // Height test: image height of at least 24 and imgDepth_ exactly 1.
                            // For example, height 30 at depth 1 passes, height 30 at depth 2
                            // fails, and height 20 fails at any depth.
                            if (sz >= 24 && ((data.Material)materialAll_.ElementAt(j)).imgDepth_ == 1)
                            {
                                // Slot the height pick.
                                for (int a = 0; a < id.Length; a++)
                                {
                                    if (id[a] == -1)
                                    {
                                        id[a] = j;
                                        break;
                                    }
                                }
                                // Restart is set before the pool step here, with the same effect:
                                // the next candidate is start + 1.
                                i = 0;
                                // Reserve path for height picks.
                                if (nowAddMaterialToReserv_)
                                {
                                    ((data.Material)materialAll_.ElementAt(j)).CopyMaterial(MakingForm.nextMaterial);
                                }
                                else
                                {
                                    // Height picks join availDeco_ only.
                                    availDeco_.AddElement((data.Material)materialAll_.ElementAt(j));
                                }
                                // Lowers the height counter. With no addTurn++ in this walk, the
                                // cycle position passes unchanged to the bitter counter.
                                denHeightNeed_--;
                                if (denHeightNeed_ <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                //全滅していたら
                while (denHeightNeed_ > 0)
                {
                    // Height fallback offset.
                    int k = main.AppData.Random(FLAG_YOBI_17);
                    int genre1MaterialsSeen = 0;
                    // materialAll_.Size() steps from k.
                    for (int n = k; n < (k + materialAll_.Size()); n++)
                    {
                        int a = n;
                        // Fold by FLAG_YOBI_17.
                        if (a >= FLAG_YOBI_17)
                        {
                            a -= FLAG_YOBI_17;
                        }
                        if (data.Material.GetOkashiDendouAvailable(a))
                        {
                            // Genre 1 without the image-height or depth test.
                            if (((data.Material)materialAll_.ElementAt(a)).genre_ == 1)
                            {
                                bool overlap = false;
                                for (int b = 0; b < id.Length; b++)
                                {
                                    if (id[b] == a)
                                    {
                                        overlap = true;
                                        break;
                                    }
                                }
                                // New material: slot and add.
                                if (!overlap)
                                {
                                    for (int b = 0; b < id.Length; b++)
                                    {
                                        if (id[b] == -1)
                                        {
                                            id[b] = a;
                                            break;
                                        }
                                    }

                                    if (nowAddMaterialToReserv_)
                                    {
                                        ((data.Material)materialAll_.ElementAt(a)).CopyMaterial(MakingForm.nextMaterial);
                                    }
                                    else
                                    {
                                        // Decoration add.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(a)));
                                    }
                                    // Lowers the height counter.
                                    denHeightNeed_--;
                                    if (denHeightNeed_ <= 0)
                                    {
                                        break;
                                    }
                                }
                                // Cap on genre-1 visits.
                                genre1MaterialsSeen++;
                                if (genre1MaterialsSeen >= FLAG_YOBI_17)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // One fallback pass.
                    break;
                }
                // On to the bitter counter.
                break;
            }

            // Bitter counter, back on the addTurn cycle.
            while (denBitterNeed_ > 0)
            {

                // Random start for the bitter walk.
                start = main.AppData.Random(len);
                for (i = 0; i < len; i++)
                {
                    int j = start + i;
                    if (j >= len)
                    {
                        j -= len;
                    }
                    // Genre from addTurn, which the height section left unchanged.
                    int gen = 1;
                    if (addTurn == 2)
                    {
                        gen = 2;
                    }

                    // Availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(j) &&
                        ((data.Material)materialAll_.ElementAt(j)).genre_ == gen)
                    {
                        // Overlap flag.
                        bool overlap = false;
                        for (int a = 0; a < id.Length; a++)
                        {
                            if (id[a] == j)
                            {
                                overlap = true;
                                break;
                            }
                        }
                        if (!overlap)
                        {
                            // Bitter test: sweet_ of 0 or below. It is the complement of the sweet
                            // test, so sweet_ 0 passes here and sweet_ 1 fails.
                            if (((data.Material)materialAll_.ElementAt(j)).sweet_ <= 0)
                            {
                                // Slot the bitter pick.
                                for (int a = 0; a < id.Length; a++)
                                {
                                    if (id[a] == -1)
                                    {
                                        id[a] = j;
                                        break;
                                    }
                                }

                                // Reserve path.
                                if (nowAddMaterialToReserv_)
                                {
                                    ((data.Material)materialAll_.ElementAt(j)).CopyMaterial(MakingForm.nextMaterial);
                                }
                                else
                                {
                                    // Pool by genre.
                                    if (gen == 2)
                                    {
                                        availSauce_.AddElement(((data.Material)materialAll_.ElementAt(j)));

                                    }
                                    else
                                    {
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(j)));
                                    }
                                }
                                // Restart the walk.
                                i = 0;
                                // Cycle advance.
                                addTurn++;
                                if (addTurn >= 3)
                                {
                                    addTurn = 0;
                                }
                                // Lowers the bitter counter.
                                denBitterNeed_--;
                                if (denBitterNeed_ <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                //全滅していたら
                while (denBitterNeed_ > 0)
                {
                    // Bitter fallback offset.
                    int k = main.AppData.Random(FLAG_YOBI_17);
                    int genre1MaterialsSeen = 0;
                    // Up to materialAll_.Size() steps.
                    for (int n = k; n < (k + materialAll_.Size()); n++)
                    {
                        int a = n;
                        // Fold by FLAG_YOBI_17.
                        if (a >= FLAG_YOBI_17)
                        {
                            a -= FLAG_YOBI_17;
                        }
                        if (data.Material.GetOkashiDendouAvailable(a))
                        {
                            // Genre 1 with no sweet_ test, so a fallback bitter pick may have
                            // positive sweet_.
                            if (((data.Material)materialAll_.ElementAt(a)).genre_ == 1)
                            {
                                bool overlap = false;
                                for (int b = 0; b < id.Length; b++)
                                {
                                    if (id[b] == a)
                                    {
                                        overlap = true;
                                        break;
                                    }
                                }
                                // Slot and add untaken materials.
                                if (!overlap)
                                {
                                    for (int b = 0; b < id.Length; b++)
                                    {
                                        if (id[b] == -1)
                                        {
                                            id[b] = a;
                                            break;
                                        }
                                    }

                                    if (nowAddMaterialToReserv_)
                                    {
                                        ((data.Material)materialAll_.ElementAt(a)).CopyMaterial(MakingForm.nextMaterial);
                                    }
                                    else
                                    {
                                        // Decoration add.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(a)));
                                    }
                                    // Lowers the bitter counter.
                                    denBitterNeed_--;
                                    if (denBitterNeed_ <= 0)
                                    {
                                        break;
                                    }
                                }
                                // Visit cap.
                                genre1MaterialsSeen++;
                                if (genre1MaterialsSeen >= FLAG_YOBI_17)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // One fallback pass.
                    break;
                }
                // On to the cream counter.
                break;
            }

            // Cream counter, with the same two-pass shape.
            while (denCreamNeed_ > 0)
            {

                // Random start for the cream walk.
                start = main.AppData.Random(len);
                for (i = 0; i < len; i++)
                {
                    int j = start + i;
                    if (j >= len)
                    {
                        j -= len;
                    }
                    // Genre from the cycle.
                    int gen = 1;
                    if (addTurn == 2)
                    {
                        gen = 2;
                    }

                    // Availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(j) &&
                        ((data.Material)materialAll_.ElementAt(j)).genre_ == gen)
                    {
                        // Overlap flag.
                        bool overlap = false;
                        for (int a = 0; a < id.Length; a++)
                        {
                            if (id[a] == j)
                            {
                                overlap = true;
                                break;
                            }
                        }
                        if (!overlap)
                        {
                            // Cream test: cream_ of at least 1.
                            if (((data.Material)materialAll_.ElementAt(j)).cream_ >= 1)
                            {
                                // Slot the cream pick.
                                for (int a = 0; a < id.Length; a++)
                                {
                                    if (id[a] == -1)
                                    {
                                        id[a] = j;
                                        break;
                                    }
                                }

                                // Reserve path.
                                if (nowAddMaterialToReserv_)
                                {
                                    ((data.Material)materialAll_.ElementAt(j)).CopyMaterial(MakingForm.nextMaterial);
                                }
                                else
                                {
                                    // Pool by genre.
                                    if (gen == 2)
                                    {
                                        availSauce_.AddElement(((data.Material)materialAll_.ElementAt(j)));

                                    }
                                    else
                                    {
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(j)));
                                    }
                                }
                                // Restart the walk.
                                i = 0;
                                // Cycle advance.
                                addTurn++;
                                if (addTurn >= 3)
                                {
                                    addTurn = 0;
                                }
                                // Lowers the cream counter.
                                denCreamNeed_--;
                                if (denCreamNeed_ <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                //全滅していたら
                while (denCreamNeed_ > 0)
                {
                    // Cream fallback offset.
                    int k = main.AppData.Random(FLAG_YOBI_17);
                    int genre1MaterialsSeen = 0;
                    // Up to materialAll_.Size() steps.
                    for (int n = k; n < (k + materialAll_.Size()); n++)
                    {
                        int a = n;
                        // Fold by FLAG_YOBI_17.
                        if (a >= FLAG_YOBI_17)
                        {
                            a -= FLAG_YOBI_17;
                        }
                        if (data.Material.GetOkashiDendouAvailable(a))
                        {
                            // Genre 1 with no cream_ test.
                            if (((data.Material)materialAll_.ElementAt(a)).genre_ == 1)
                            {
                                bool overlap = false;
                                for (int b = 0; b < id.Length; b++)
                                {
                                    if (id[b] == a)
                                    {
                                        overlap = true;
                                        break;
                                    }
                                }
                                // Slot and add untaken materials.
                                if (!overlap)
                                {
                                    for (int b = 0; b < id.Length; b++)
                                    {
                                        if (id[b] == -1)
                                        {
                                            id[b] = a;
                                            break;
                                        }
                                    }

                                    if (nowAddMaterialToReserv_)
                                    {
                                        ((data.Material)materialAll_.ElementAt(a)).CopyMaterial(MakingForm.nextMaterial);
                                    }
                                    else
                                    {
                                        // Decoration add.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(a)));
                                    }
                                    // Lowers the cream counter.
                                    denCreamNeed_--;
                                    if (denCreamNeed_ <= 0)
                                    {
                                        break;
                                    }
                                }
                                // Visit cap.
                                genre1MaterialsSeen++;
                                if (genre1MaterialsSeen >= FLAG_YOBI_17)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // One fallback pass.
                    break;
                }
                // On to the hot counter.
                break;
            }

            // Hot counter.
            while (denHotNeed_ > 0)
            {

                // Random start for the hot walk.
                start = main.AppData.Random(len);
                for (i = 0; i < len; i++)
                {
                    int j = start + i;
                    if (j >= len)
                    {
                        j -= len;
                    }
                    // Genre from the cycle.
                    int gen = 1;
                    if (addTurn == 2)
                    {
                        gen = 2;
                    }

                    // Availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(j) &&
                        ((data.Material)materialAll_.ElementAt(j)).genre_ == gen)
                    {
                        // Overlap flag.
                        bool overlap = false;
                        for (int a = 0; a < id.Length; a++)
                        {
                            if (id[a] == j)
                            {
                                overlap = true;
                                break;
                            }
                        }
                        if (!overlap)
                        {
                            // Hot test: temperature_ of at least 13. Together with the cold test
                            // (9 or below), a temperature_ of 10, 11 or 12 meets neither.
                            if (((data.Material)materialAll_.ElementAt(j)).temperature_ >= 13)
                            {
                                // Slot the hot pick.
                                for (int a = 0; a < id.Length; a++)
                                {
                                    if (id[a] == -1)
                                    {
                                        id[a] = j;
                                        break;
                                    }
                                }

                                // Reserve path.
                                if (nowAddMaterialToReserv_)
                                {
                                    ((data.Material)materialAll_.ElementAt(j)).CopyMaterial(MakingForm.nextMaterial);
                                }
                                else
                                {
                                    // Pool by genre.
                                    if (gen == 2)
                                    {
                                        availSauce_.AddElement(((data.Material)materialAll_.ElementAt(j)));

                                    }
                                    else
                                    {
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(j)));
                                    }
                                }
                                // Restart the walk.
                                i = 0;
                                // Cycle advance.
                                addTurn++;
                                if (addTurn >= 3)
                                {
                                    addTurn = 0;
                                }
                                // Lowers the hot counter.
                                denHotNeed_--;
                                if (denHotNeed_ <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                //全滅していたら
                while (denHotNeed_ > 0)
                {
                    // Hot fallback offset.
                    int k = main.AppData.Random(FLAG_YOBI_17);
                    int genre1MaterialsSeen = 0;
                    // Up to materialAll_.Size() steps.
                    for (int n = k; n < (k + materialAll_.Size()); n++)
                    {
                        int a = n;
                        // Fold by FLAG_YOBI_17.
                        if (a >= FLAG_YOBI_17)
                        {
                            a -= FLAG_YOBI_17;
                        }
                        if (data.Material.GetOkashiDendouAvailable(a))
                        {
                            // Genre 1 with no temperature_ test.
                            if (((data.Material)materialAll_.ElementAt(a)).genre_ == 1)
                            {
                                bool overlap = false;
                                for (int b = 0; b < id.Length; b++)
                                {
                                    if (id[b] == a)
                                    {
                                        overlap = true;
                                        break;
                                    }
                                }
                                // Slot and add untaken materials.
                                if (!overlap)
                                {
                                    for (int b = 0; b < id.Length; b++)
                                    {
                                        if (id[b] == -1)
                                        {
                                            id[b] = a;
                                            break;
                                        }
                                    }

                                    if (nowAddMaterialToReserv_)
                                    {
                                        ((data.Material)materialAll_.ElementAt(a)).CopyMaterial(MakingForm.nextMaterial);
                                    }
                                    else
                                    {
                                        // Decoration add.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(a)));
                                    }
                                    // Lowers the hot counter.
                                    denHotNeed_--;
                                    if (denHotNeed_ <= 0)
                                    {
                                        break;
                                    }
                                }
                                // Visit cap.
                                genre1MaterialsSeen++;
                                if (genre1MaterialsSeen >= FLAG_YOBI_17)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // One fallback pass.
                    break;
                }
                // On to the cold counter.
                break;
            }

            // Cold counter. Hot picks are already in the table, and their temperature_ fails this
            // test anyway.
            while (denColdNeed_ > 0)
            {

                // Random start for the cold walk.
                start = main.AppData.Random(len);
                for (i = 0; i < len; i++)
                {
                    int j = start + i;
                    if (j >= len)
                    {
                        j -= len;
                    }
                    // Genre from the cycle.
                    int gen = 1;
                    if (addTurn == 2)
                    {
                        gen = 2;
                    }

                    // Availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(j) &&
                        ((data.Material)materialAll_.ElementAt(j)).genre_ == gen)
                    {
                        // Overlap flag.
                        bool overlap = false;
                        for (int a = 0; a < id.Length; a++)
                        {
                            if (id[a] == j)
                            {
                                overlap = true;
                                break;
                            }
                        }
                        if (!overlap)
                        {
                            // Cold test: temperature_ of 9 or below. For example, 9 passes, while
                            // 10 fails both this test and the hot one.
                            if (((data.Material)materialAll_.ElementAt(j)).temperature_ <= 9)
                            {
                                // Slot the cold pick.
                                for (int a = 0; a < id.Length; a++)
                                {
                                    if (id[a] == -1)
                                    {
                                        id[a] = j;
                                        break;
                                    }
                                }

                                // Reserve path.
                                if (nowAddMaterialToReserv_)
                                {
                                    ((data.Material)materialAll_.ElementAt(j)).CopyMaterial(MakingForm.nextMaterial);
                                }
                                else
                                {
                                    // Pool by genre.
                                    if (gen == 2)
                                    {
                                        availSauce_.AddElement(((data.Material)materialAll_.ElementAt(j)));

                                    }
                                    else
                                    {
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(j)));
                                    }
                                }
                                // Restart the walk.
                                i = 0;
                                // Cycle advance.
                                addTurn++;
                                if (addTurn >= 3)
                                {
                                    addTurn = 0;
                                }
                                // Lowers the cold counter.
                                denColdNeed_--;
                                if (denColdNeed_ <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                //全滅していたら
                while (denColdNeed_ > 0)
                {
                    // Cold fallback offset.
                    int k = main.AppData.Random(FLAG_YOBI_17);
                    int genre1MaterialsSeen = 0;
                    // Up to materialAll_.Size() steps.
                    for (int n = k; n < (k + materialAll_.Size()); n++)
                    {
                        int a = n;
                        // Fold by FLAG_YOBI_17.
                        if (a >= FLAG_YOBI_17)
                        {
                            a -= FLAG_YOBI_17;
                        }
                        if (data.Material.GetOkashiDendouAvailable(a))
                        {
                            // Genre 1 with no temperature_ test.
                            if (((data.Material)materialAll_.ElementAt(a)).genre_ == 1)
                            {
                                bool overlap = false;
                                for (int b = 0; b < id.Length; b++)
                                {
                                    if (id[b] == a)
                                    {
                                        overlap = true;
                                        break;
                                    }
                                }
                                // Slot and add untaken materials.
                                if (!overlap)
                                {
                                    for (int b = 0; b < id.Length; b++)
                                    {
                                        if (id[b] == -1)
                                        {
                                            id[b] = a;
                                            break;
                                        }
                                    }

                                    if (nowAddMaterialToReserv_)
                                    {
                                        ((data.Material)materialAll_.ElementAt(a)).CopyMaterial(MakingForm.nextMaterial);
                                    }
                                    else
                                    {
                                        // Decoration add.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(a)));
                                    }
                                    // Lowers the cold counter.
                                    denColdNeed_--;
                                    if (denColdNeed_ <= 0)
                                    {
                                        break;
                                    }
                                }
                                // Visit cap.
                                genre1MaterialsSeen++;
                                if (genre1MaterialsSeen >= FLAG_YOBI_17)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // One fallback pass.
                    break;
                }
                // On to the rich counter.
                break;
            }

            // Rich counter.
            while (denRichNeed_ > 0)
            {

                // Random start for the rich walk.
                start = main.AppData.Random(len);
                for (i = 0; i < len; i++)
                {
                    int j = start + i;
                    if (j >= len)
                    {
                        j -= len;
                    }
                    // Genre from the cycle.
                    int gen = 1;
                    if (addTurn == 2)
                    {
                        gen = 2;
                    }

                    // Availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(j) &&
                        ((data.Material)materialAll_.ElementAt(j)).genre_ == gen)
                    {
                        // Overlap flag.
                        bool overlap = false;
                        for (int a = 0; a < id.Length; a++)
                        {
                            if (id[a] == j)
                            {
                                overlap = true;
                                break;
                            }
                        }
                        if (!overlap)
                        {
                            // Rich test: calory_ must reach the threshold held in
                            // FLAG_FIRST_OPEN_GYOUSYOU. A value equal to the threshold passes.
                            if (((data.Material)materialAll_.ElementAt(j)).calory_ >= FLAG_FIRST_OPEN_GYOUSYOU)
                            {
                                // Slot the rich pick.
                                for (int a = 0; a < id.Length; a++)
                                {
                                    if (id[a] == -1)
                                    {
                                        id[a] = j;
                                        break;
                                    }
                                }

                                // Reserve path.
                                if (nowAddMaterialToReserv_)
                                {
                                    ((data.Material)materialAll_.ElementAt(j)).CopyMaterial(MakingForm.nextMaterial);
                                }
                                else
                                {
                                    // Pool by genre.
                                    if (gen == 2)
                                    {
                                        availSauce_.AddElement(((data.Material)materialAll_.ElementAt(j)));

                                    }
                                    else
                                    {
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(j)));
                                    }
                                }
                                // Restart the walk.
                                i = 0;
                                // Cycle advance.
                                addTurn++;
                                if (addTurn >= 3)
                                {
                                    addTurn = 0;
                                }
                                // Lowers the rich counter.
                                denRichNeed_--;
                                if (denRichNeed_ <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                //全滅していたら
                while (denRichNeed_ > 0)
                {
                    // Rich fallback offset.
                    int k = main.AppData.Random(FLAG_YOBI_17);
                    int genre1MaterialsSeen = 0;
                    // Up to materialAll_.Size() steps.
                    for (int n = k; n < (k + materialAll_.Size()); n++)
                    {
                        int a = n;
                        // Fold by FLAG_YOBI_17.
                        if (a >= FLAG_YOBI_17)
                        {
                            a -= FLAG_YOBI_17;
                        }
                        if (data.Material.GetOkashiDendouAvailable(a))
                        {
                            // Genre 1 with no calory_ test.
                            if (((data.Material)materialAll_.ElementAt(a)).genre_ == 1)
                            {
                                bool overlap = false;
                                for (int b = 0; b < id.Length; b++)
                                {
                                    if (id[b] == a)
                                    {
                                        overlap = true;
                                        break;
                                    }
                                }
                                // Slot and add untaken materials.
                                if (!overlap)
                                {
                                    for (int b = 0; b < id.Length; b++)
                                    {
                                        if (id[b] == -1)
                                        {
                                            id[b] = a;
                                            break;
                                        }
                                    }

                                    if (nowAddMaterialToReserv_)
                                    {
                                        ((data.Material)materialAll_.ElementAt(a)).CopyMaterial(MakingForm.nextMaterial);
                                    }
                                    else
                                    {
                                        // Decoration add.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(a)));
                                    }
                                    // Lowers the rich counter.
                                    denRichNeed_--;
                                    if (denRichNeed_ <= 0)
                                    {
                                        break;
                                    }
                                }
                                // Visit cap.
                                genre1MaterialsSeen++;
                                if (genre1MaterialsSeen >= FLAG_YOBI_17)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // One fallback pass.
                    break;
                }
                // On to the gorgeous counter.
                break;
            }

            // Gorgeous counter. The walk wants genre 1 on every step and applies no property test.
            while (denGorgeousNeed_ > 0)
            {

                // Random start for the gorgeous walk.
                start = main.AppData.Random(len);
                for (i = 0; i < len; i++)
                {
                    int j = start + i;
                    if (j >= len)
                    {
                        j -= len;
                    }
                    // Fixed genre 1. addTurn is not read here but is still advanced after each
                    // pick below.
                    int gen = 1;

                    // Availability plus genre 1 is the whole entry condition.
                    if (data.Material.GetOkashiDendouAvailable(j) &&
                        ((data.Material)materialAll_.ElementAt(j)).genre_ == gen)
                    {
                        // Overlap flag.
                        bool overlap = false;
                        for (int a = 0; a < id.Length; a++)
                        {
                            if (id[a] == j)
                            {
                                overlap = true;
                                break;
                            }
                        }
                        // No property test follows, so the first available, untaken genre-1
                        // material met in ring order is picked.
                        if (!overlap)
                        {
                            {
                                // Slot the gorgeous pick.
                                for (int a = 0; a < id.Length; a++)
                                {
                                    if (id[a] == -1)
                                    {
                                        id[a] = j;
                                        break;
                                    }
                                }

                                // Reserve path.
                                if (nowAddMaterialToReserv_)
                                {
                                    ((data.Material)materialAll_.ElementAt(j)).CopyMaterial(MakingForm.nextMaterial);
                                }
                                else
                                {
                                    if (gen == 2)
                                    {
                                        availSauce_.AddElement(((data.Material)materialAll_.ElementAt(j)));

                                    }
                                    else
                                    {
                                        // Genre 1 gorgeous picks join availDeco_.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(j)));
                                    }
                                }
                                // Restart the walk.
                                i = 0;
                                // Advances the cycle even though this walk ignores it, shifting
                                // which genre the simple and color walks ask for first. For
                                // example, two gorgeous picks move addTurn from 0 to 2.
                                addTurn++;
                                if (addTurn >= 3)
                                {
                                    addTurn = 0;
                                }
                                // Lowers the gorgeous counter.
                                denGorgeousNeed_--;
                                if (denGorgeousNeed_ <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                //全滅していたら
                while (denGorgeousNeed_ > 0)
                {
                    // Gorgeous fallback offset.
                    int k = main.AppData.Random(FLAG_YOBI_17);
                    int genre1MaterialsSeen = 0;
                    // Up to materialAll_.Size() steps.
                    for (int n = k; n < (k + materialAll_.Size()); n++)
                    {
                        int a = n;
                        // Fold by FLAG_YOBI_17.
                        if (a >= FLAG_YOBI_17)
                        {
                            a -= FLAG_YOBI_17;
                        }
                        if (data.Material.GetOkashiDendouAvailable(a))
                        {
                            // Genre 1 again. The fallback accepts the same kind of material as the
                            // walk, but starts from a FLAG_YOBI_17-based offset.
                            if (((data.Material)materialAll_.ElementAt(a)).genre_ == 1)
                            {
                                bool overlap = false;
                                for (int b = 0; b < id.Length; b++)
                                {
                                    if (id[b] == a)
                                    {
                                        overlap = true;
                                        break;
                                    }
                                }
                                // Slot and add untaken materials.
                                if (!overlap)
                                {
                                    for (int b = 0; b < id.Length; b++)
                                    {
                                        if (id[b] == -1)
                                        {
                                            id[b] = a;
                                            break;
                                        }
                                    }

                                    if (nowAddMaterialToReserv_)
                                    {
                                        ((data.Material)materialAll_.ElementAt(a)).CopyMaterial(MakingForm.nextMaterial);
                                    }
                                    else
                                    {
                                        // Decoration add.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(a)));
                                    }
                                    // Lowers the gorgeous counter.
                                    denGorgeousNeed_--;
                                    if (denGorgeousNeed_ <= 0)
                                    {
                                        break;
                                    }
                                }
                                // Visit cap.
                                genre1MaterialsSeen++;
                                if (genre1MaterialsSeen >= FLAG_YOBI_17)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // One fallback pass.
                    break;
                }
                // On to the simple counter.
                break;
            }

            // Simple counter, on the addTurn cycle with no property test.
            while (denSimpleNeed_ > 0)
            {

                // Random start for the simple walk.
                start = main.AppData.Random(len);
                for (i = 0; i < len; i++)
                {
                    int j = start + i;
                    if (j >= len)
                    {
                        j -= len;
                    }
                    // Genre from addTurn, which includes any advances from gorgeous picks.
                    int gen = 1;
                    if (addTurn == 2)
                    {
                        gen = 2;
                    }

                    // Availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(j) &&
                        ((data.Material)materialAll_.ElementAt(j)).genre_ == gen)
                    {
                        // Overlap flag.
                        bool overlap = false;
                        for (int a = 0; a < id.Length; a++)
                        {
                            if (id[a] == j)
                            {
                                overlap = true;
                                break;
                            }
                        }
                        // With no property test, any available, untaken material of the wanted
                        // genre is picked.
                        if (!overlap)
                        {
                            {
                                // Slot the simple pick.
                                for (int a = 0; a < id.Length; a++)
                                {
                                    if (id[a] == -1)
                                    {
                                        id[a] = j;
                                        break;
                                    }
                                }

                                // Reserve path.
                                if (nowAddMaterialToReserv_)
                                {
                                    ((data.Material)materialAll_.ElementAt(j)).CopyMaterial(MakingForm.nextMaterial);
                                }
                                else
                                {
                                    // Pool by genre. Simple picks can reach availSauce_ on the
                                    // third step of the cycle.
                                    if (gen == 2)
                                    {
                                        availSauce_.AddElement(((data.Material)materialAll_.ElementAt(j)));

                                    }
                                    else
                                    {
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(j)));
                                    }
                                }
                                // Restart the walk.
                                i = 0;
                                // Cycle advance.
                                addTurn++;
                                if (addTurn >= 3)
                                {
                                    addTurn = 0;
                                }
                                // Lowers the simple counter.
                                denSimpleNeed_--;
                                if (denSimpleNeed_ <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                //全滅していたら
                while (denSimpleNeed_ > 0)
                {
                    // Simple fallback offset.
                    int k = main.AppData.Random(FLAG_YOBI_17);
                    int genre1MaterialsSeen = 0;
                    // Up to materialAll_.Size() steps.
                    for (int n = k; n < (k + materialAll_.Size()); n++)
                    {
                        int a = n;
                        // Fold by FLAG_YOBI_17.
                        if (a >= FLAG_YOBI_17)
                        {
                            a -= FLAG_YOBI_17;
                        }
                        if (data.Material.GetOkashiDendouAvailable(a))
                        {
                            // Genre 1 only.
                            if (((data.Material)materialAll_.ElementAt(a)).genre_ == 1)
                            {
                                bool overlap = false;
                                for (int b = 0; b < id.Length; b++)
                                {
                                    if (id[b] == a)
                                    {
                                        overlap = true;
                                        break;
                                    }
                                }
                                // Slot and add untaken materials.
                                if (!overlap)
                                {
                                    for (int b = 0; b < id.Length; b++)
                                    {
                                        if (id[b] == -1)
                                        {
                                            id[b] = a;
                                            break;
                                        }
                                    }

                                    if (nowAddMaterialToReserv_)
                                    {
                                        ((data.Material)materialAll_.ElementAt(a)).CopyMaterial(MakingForm.nextMaterial);
                                    }
                                    else
                                    {
                                        // Decoration add.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(a)));
                                    }
                                    // Lowers the simple counter.
                                    denSimpleNeed_--;
                                    if (denSimpleNeed_ <= 0)
                                    {
                                        break;
                                    }
                                }
                                // Visit cap.
                                genre1MaterialsSeen++;
                                if (genre1MaterialsSeen >= FLAG_YOBI_17)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // One fallback pass.
                    break;
                }
                // On to the color counter.
                break;
            }

            // Color counter, the last one. Its acceptance rules match the simple counter's.
            while (denColorNeed_ > 0)
            {

                // Random start for the color walk.
                start = main.AppData.Random(len);
                for (i = 0; i < len; i++)
                {
                    int j = start + i;
                    if (j >= len)
                    {
                        j -= len;
                    }
                    // Genre from the cycle.
                    int gen = 1;
                    if (addTurn == 2)
                    {
                        gen = 2;
                    }

                    // Availability and genre gate.
                    if (data.Material.GetOkashiDendouAvailable(j) &&
                        ((data.Material)materialAll_.ElementAt(j)).genre_ == gen)
                    {
                        // Overlap flag.
                        bool overlap = false;
                        for (int a = 0; a < id.Length; a++)
                        {
                            if (id[a] == j)
                            {
                                overlap = true;
                                break;
                            }
                        }
                        // No property test: any available, untaken material of the wanted genre
                        // qualifies, so this walk differs from the simple one only in the counter
                        // it lowers.
                        if (!overlap)
                        {
                            {
                                // Slot the color pick.
                                for (int a = 0; a < id.Length; a++)
                                {
                                    if (id[a] == -1)
                                    {
                                        id[a] = j;
                                        break;
                                    }
                                }

                                // Reserve path.
                                if (nowAddMaterialToReserv_)
                                {
                                    ((data.Material)materialAll_.ElementAt(j)).CopyMaterial(MakingForm.nextMaterial);
                                }
                                else
                                {
                                    // Pool by genre.
                                    if (gen == 2)
                                    {
                                        availSauce_.AddElement(((data.Material)materialAll_.ElementAt(j)));

                                    }
                                    else
                                    {
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(j)));
                                    }
                                }
                                // Restart the walk.
                                i = 0;
                                // Cycle advance. The final addTurn value is what the next call
                                // starts from.
                                addTurn++;
                                if (addTurn >= 3)
                                {
                                    addTurn = 0;
                                }
                                // Lowers the color counter.
                                denColorNeed_--;
                                if (denColorNeed_ <= 0)
                                {
                                    break;
                                }
                            }
                        }
                    }
                }
                //全滅していたら
                while (denColorNeed_ > 0)
                {
                    // Color fallback offset.
                    int k = main.AppData.Random(FLAG_YOBI_17);
                    int genre1MaterialsSeen = 0;
                    // Up to materialAll_.Size() steps.
                    for (int n = k; n < (k + materialAll_.Size()); n++)
                    {
                        int a = n;
                        // Fold by FLAG_YOBI_17.
                        if (a >= FLAG_YOBI_17)
                        {
                            a -= FLAG_YOBI_17;
                        }
                        if (data.Material.GetOkashiDendouAvailable(a))
                        {
                            // Genre 1 only.
                            if (((data.Material)materialAll_.ElementAt(a)).genre_ == 1)
                            {
                                bool overlap = false;
                                for (int b = 0; b < id.Length; b++)
                                {
                                    if (id[b] == a)
                                    {
                                        overlap = true;
                                        break;
                                    }
                                }
                                // Slot and add untaken materials.
                                if (!overlap)
                                {
                                    for (int b = 0; b < id.Length; b++)
                                    {
                                        if (id[b] == -1)
                                        {
                                            id[b] = a;
                                            break;
                                        }
                                    }

                                    if (nowAddMaterialToReserv_)
                                    {
                                        ((data.Material)materialAll_.ElementAt(a)).CopyMaterial(MakingForm.nextMaterial);
                                    }
                                    else
                                    {
                                        // Decoration add.
                                        availDeco_.AddElement(((data.Material)materialAll_.ElementAt(a)));
                                    }
                                    // Lowers the color counter.
                                    denColorNeed_--;
                                    if (denColorNeed_ <= 0)
                                    {
                                        break;
                                    }
                                }
                                // Visit cap.
                                genre1MaterialsSeen++;
                                if (genre1MaterialsSeen >= FLAG_YOBI_17)
                                {
                                    break;
                                }
                            }
                        }
                    }
                    // One fallback pass.
                    break;
                }
                // Last counter done. The method returns with any counters the two passes could not
                // meet still above zero.
                break;
            }
        }

    }

}
