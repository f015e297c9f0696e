/*
 * Serializes the whole game state into the numbered byte-array bins of save_ and stores save_ as
 * record 1 of the record store opened with 0, storing the system record sys_ before and after.
 * Each bin gets its own ByteArrayOutputStream, filled through StreamUtil writes or through the
 * objects' own Serialize and Save methods, and is then placed in save_.bins by ToByteArray. Most
 * bins begin with an int count followed by that many entries. Others carry a constant 1 before a
 * single value or object, and a few fixed tables have no header at all. The data comes mostly from
 * static fields of form.GameForm and form.SubForm, plus this object's secure counters, award
 * arrays, interior unlock arrays and the serialized state returned by KairoService. Any code that
 * reads a bin back must use the same field order and widths written here.
 */
using kairo.unity.io;
using kairo.unity.util;
using java.io;
using java.lang;
using java.util;
using Calendar = java.util.Calendar;
using StringTokenizer = java.lang.StringTokenizer;
using kairo.common.cfg;
using system;

namespace main
{
    public partial class AppData : PlatformAppData
    {
        /// <summary>
        /// Writes the whole game state. It first marks and stores the system record and writes the
        /// game record once. Then it rebuilds every bin of save_ from the live game objects, writes
        /// the game record again, and refreshes and stores the system record. Exceptions are not
        /// caught here: the finally block only releases the stream and record store before they
        /// propagate to the caller.
        /// </summary>
        private void _saveGame(bool autoauto)
        {
            // The system record is stored with ints[5] set to 1 before any game data is touched,
            // so it reaches the store even when a later step throws. The same value is set and
            // stored again at the end.
            this.sys_.ints[5] = 1;
            // SaveSystem is called before the try block, so if it throws, no stream or record
            // store has been opened yet and the finally block below never runs.
            this.SaveSystem();
            // Both start as null so the finally block can tell whether they were ever assigned.
            RecordStore recordStore = null;
            // One variable is reassigned for every bin, so at any moment it refers to the stream
            // of the bin currently being built.
            ByteArrayOutputStream byteArrayOutputStream = null;
            // Everything from here on runs under the finally block that releases the stream and
            // record store, including both record writes and the second SaveSystem call.
            try
            {
                // ints[0] is set to the constant 207 before the first write, so both record writes
                // carry it.
                this.save_.ints[0] = 207;
                // This first write stores save_ with the bins left from the previous save, plus
                // the new ints[0]. The write further down, after every bin is rebuilt, is the one
                // that holds the current state.
                recordStore = RecordStore.OpenRecordStore(0);
                // Record id 1 of the store opened with 0 receives the whole of save_ as one byte
                // array from ToByteArray. The second write further down targets the same id.
                recordStore.WriteRecord(1, this.save_.ToByteArray());
                // The store is closed before any bin is rebuilt, so it is not held open while the
                // many streams below are filled.
                recordStore.CloseRecordStore();
                // Nulling the variable keeps the finally block from calling CloseRecordStore on a
                // handle that is already closed, if a later step throws before the store is opened
                // again.
                recordStore = null;
                // Copies save_.strs[0] into the system record, so the summary carries it alongside
                // the other fields.
                this.sys_.strs[2] = this.save_.strs[0];
                // Starts bins[97], the block of secured counters.
                byteArrayOutputStream = new ByteArrayOutputStream();
                // Fixed layout of bins[97]: money as one long, then eight ints for medal, ticket,
                // make-point now, make-point limit, move level, move exp, total login and dendou
                // point. The order is the format, and inserting or reordering a field shifts every
                // field after it.
                StreamUtil.WriteLong(byteArrayOutputStream, (long)this.secureMoney_.Get());
                // The (int) casts keep only the low 32 bits if Get returns a wider type. Money
                // alone is written at long width.
                StreamUtil.WriteInt(byteArrayOutputStream, (int)this.secureMedal_.Get());
                // The ticket count follows the medal count. Each of these ints is placed by
                // position alone, since bins[97] has no count prefix and no field tags.
                StreamUtil.WriteInt(byteArrayOutputStream, (int)this.secureTicket_.Get());
                StreamUtil.WriteInt(byteArrayOutputStream, (int)this.secureMakePNow_.Get());
                StreamUtil.WriteInt(byteArrayOutputStream, (int)this.secureMakePLimit_.Get());
                // The move level, move exp and total login values are written without a cast, so
                // their Get already yields a value that converts to int implicitly.
                StreamUtil.WriteInt(byteArrayOutputStream, this.secureMoveLevel_.Get());
                StreamUtil.WriteInt(byteArrayOutputStream, this.secureMoveExp_.Get());
                StreamUtil.WriteInt(byteArrayOutputStream, this.secureTotalLogin_.Get());
                StreamUtil.WriteInt(byteArrayOutputStream, (int)this.secureDendouP_.Get());
                // The slot is assigned only after all nine values are in the stream, so a throw
                // part-way leaves the previous bins[97] in place.
                this.save_.bins[97] = byteArrayOutputStream.ToByteArray();
                // Closed once its bytes are in bins[97]. The next bin gets a new stream.
                byteArrayOutputStream.Close();

                // The last boot time is set to the current app time on every save, after the
                // currency bin is built and before the final record write.
                this.SetLastBootTime(GetAppliTime());

                // Starts bins[98] with the install list.
                byteArrayOutputStream = new ByteArrayOutputStream();
                // This is the count-prefixed layout used by most bins below: an int with the entry
                // count, then that many entries in list order. Here each install entry writes
                // itself through its own Save method.
                StreamUtil.WriteInt(byteArrayOutputStream, instance_.installList_.Length);
                for (int i = 0; i < instance_.installList_.Length; i++)
                {
                    // Each entry's Save receives the shared stream and appends its bytes right
                    // after the previous entry's. No per-entry length is written, so a reader has
                    // to consume exactly what each Save produced.
                    instance_.installList_[i].Save(byteArrayOutputStream);
                }

                this.save_.bins[98] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream = null;

                // Starts bins[0] with the shelf list. Bins are filled in an order unrelated to
                // their indexes. This does not change their bytes, because each bin has its own
                // stream and is stored by index.
                byteArrayOutputStream = new ByteArrayOutputStream();
                // Size() is read once for the header and again on each loop test. The list must
                // not change in between, or the header no longer matches the entries written.
                StreamUtil.WriteInt(byteArrayOutputStream, (int)global::form.GameForm.shelf_.Size());
                for (int i = 0; i < global::form.GameForm.shelf_.Size(); i++)
                {
                    ((global::data.Shelf)global::form.GameForm.shelf_.ElementAt(i)).Serialize(byteArrayOutputStream);
                }
                // bins[0] holds the count, followed by each shelf's serialized bytes back to back.
                this.save_.bins[0] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[1] is a count-prefixed boolean array. For example, availList_ = {true,
                // false, true} is written as the int 3 and then true, false, true.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.availList_.Length);
                for (int i = 0; i < global::form.GameForm.availList_.Length; i++)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.availList_[i]);
                }
                this.save_.bins[1] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // The discovered combos go to bins[3] in the same count-then-booleans form.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.discoverComboList_.Length);
                for (int i = 0; i < global::form.GameForm.discoverComboList_.Length; i++)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.discoverComboList_[i]);
                }
                this.save_.bins[3] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // chargeAvailableShelf_ goes to bins[8], again as a count followed by booleans.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.chargeAvailableShelf_.Length);
                for (int i = 0; i < global::form.GameForm.chargeAvailableShelf_.Length; i++)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.chargeAvailableShelf_[i]);
                }
                this.save_.bins[8] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // clerkManage_ is written at full int width, so its values are not truncated the
                // way the byte-narrowed arrays further down are.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.clerkManage_.Length);
                for (int i = 0; i < global::form.GameForm.clerkManage_.Length; i++)
                {
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.clerkManage_[i]);
                }
                this.save_.bins[4] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // availableClerkList_ also keeps full int width, in bins[5].
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.availableClerkList_.Length);
                for (int i = 0; i < global::form.GameForm.availableClerkList_.Length; i++)
                {
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.availableClerkList_[i]);
                }
                this.save_.bins[5] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // Each element of humans_ is cast to game.Human and writes itself after the count
                // in bins[2].
                StreamUtil.WriteInt(byteArrayOutputStream, (int)global::form.GameForm.humans_.Size());
                for (int i = 0; i < global::form.GameForm.humans_.Size(); i++)
                {
                    ((global::game.Human)global::form.GameForm.humans_.ElementAt(i)).Serialize(byteArrayOutputStream);
                }
                this.save_.bins[2] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // The clerk list in bins[6] uses the same game.Human serializer as the human list
                // in bins[2], so both bins share one entry format.
                StreamUtil.WriteInt(byteArrayOutputStream, (int)global::form.GameForm.clerk_.Size());
                for (int i = 0; i < global::form.GameForm.clerk_.Size(); i++)
                {
                    ((global::game.Human)global::form.GameForm.clerk_.ElementAt(i)).Serialize(byteArrayOutputStream);
                }
                this.save_.bins[6] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // The leading 1 is a constant, not a count of what follows. Two Sweets objects are
                // serialized after it, trendSweets_ and then myselfSweets, and reading them back
                // depends on that order.
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                global::form.GameForm.trendSweets_.Serialize(byteArrayOutputStream);
                // No length separates the two records, so a reader can find where trendSweets_
                // ends only from the Sweets record format itself.
                global::form.GameForm.myselfSweets.Serialize(byteArrayOutputStream);
                this.save_.bins[7] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // Same form as bins[7]: the constant 1, then the three move-sale Sweets in the
                // order 1, 2, 3.
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                global::form.GameForm.moveSaleSweets_1.Serialize(byteArrayOutputStream);
                global::form.GameForm.moveSaleSweets_2.Serialize(byteArrayOutputStream);
                global::form.GameForm.moveSaleSweets_3.Serialize(byteArrayOutputStream);
                this.save_.bins[38] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();

                // bins[59] is a count-prefixed boolean array for the move-sale customers.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.moveSellDiscoverCustomer_.Length);
                for (int i = 0; i < global::form.GameForm.moveSellDiscoverCustomer_.Length; i++)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.moveSellDiscoverCustomer_[i]);
                }

                this.save_.bins[59] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // There is no count prefix here. The bin is exactly 97 × 3 = 291 booleans, row by
                // row with i outer and j inner. moveSellDiscoverItem_ must have at least 97 rows
                // of at least 3 entries or indexing throws, and anything beyond that is not saved.
                for (int i = 0; i < 97; ++i)
                {
                    for (int j = 0; j < 3; ++j)
                    {
                        // Rows are written in full one after another. For example, the value at
                        // row 2, column 1 is boolean number 2 × 3 + 1 = 7, counting from 0.
                        StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.moveSellDiscoverItem_[i][j]);
                    }
                }
                this.save_.bins[58] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // Same fixed 97 × 3 layout as bins[58], for the temp table.
                for (int i = 0; i < 97; ++i)
                {
                    for (int j = 0; j < 3; ++j)
                    {
                        // The temp table uses the same row-major order, so the value at row i,
                        // column j lands at position i × 3 + j in bins[60] as well.
                        StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.moveSellDiscoverItemTemp_[i][j]);
                    }
                }
                this.save_.bins[60] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // The header is the constant 162, not Size(). The number of Material entries
                // actually written follows Size(), so header and body agree only while
                // materialAll_ holds 162 entries.
                StreamUtil.WriteInt(byteArrayOutputStream, 162);
                // The loop bound is Size(), not 162. If materialAll_ held 160 entries, the header
                // would still say 162 while only 160 Material records followed.
                for (int i = 0; i < global::form.GameForm.materialAll_.Size(); i++)
                {
                    ((global::data.Material)global::form.GameForm.materialAll_.ElementAt(i)).Serialize(byteArrayOutputStream);
                }
                this.save_.bins[9] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[10] stores every recipe as a Sweets record, using the same serializer as
                // the single Sweets objects in bins[7], bins[38], bins[32] and bins[93].
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.allRecipe_.Size());
                for (int i = 0; i < global::form.GameForm.allRecipe_.Size(); i++)
                {
                    ((global::data.Sweets)global::form.GameForm.allRecipe_.ElementAt(i)).Serialize(byteArrayOutputStream);
                }
                this.save_.bins[10] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[37] holds the move-sale occurrences. Unlike the other object lists, each
                // entry's Serialize also receives its index, a shared end time and a flag computed
                // from the entry before it.
                StreamUtil.WriteInt(byteArrayOutputStream, (int)global::form.GameForm.allMoveSellOccurenece_.Size());
                for (int i = 0; i < global::form.GameForm.allMoveSellOccurenece_.Size(); i++)
                {
                    // isInheritData stays false unless this entry's boostItemDrop_ or
                    // boostTitleCustomer_ differs from the entry before it.
                    bool isInheritData = false;
                    // (i - 1) > 0 holds only from i = 2 on. Entries 0 and 1 are never compared and
                    // always go out with isInheritData false. For example, i = 2 compares entry 2
                    // with entry 1, while i = 1 skips the check.
                    if ((i - 1) > 0)
                    {
                        // The difference is only tested against zero, so a change in either
                        // direction sets the flag.
                        if (((global::data.MoveSellOccurence)global::form.GameForm.allMoveSellOccurenece_.ElementAt(i)).boostItemDrop_ - ((global::data.MoveSellOccurence)global::form.GameForm.allMoveSellOccurenece_.ElementAt((i - 1))).boostItemDrop_ != 0)
                        {
                            isInheritData = true;
                        }
                        if (((global::data.MoveSellOccurence)global::form.GameForm.allMoveSellOccurenece_.ElementAt(i)).boostTitleCustomer_ - ((global::data.MoveSellOccurence)global::form.GameForm.allMoveSellOccurenece_.ElementAt((i - 1))).boostTitleCustomer_ != 0)
                        {
                            isInheritData = true;
                        }
                    }

                    // Every entry receives the releaseTime_ of entry 0, not its own. ElementAt(0)
                    // is reached only inside the loop, so an empty list writes just the count 0
                    // and never touches an element.
                    long moveEndTime = ((global::data.MoveSellOccurence)global::form.GameForm.allMoveSellOccurenece_.ElementAt(0)).releaseTime_;
                    ((global::data.MoveSellOccurence)global::form.GameForm.allMoveSellOccurenece_.ElementAt(i)).Serialize(byteArrayOutputStream, i, moveEndTime, isInheritData);
                }
                // No terminator follows the last occurrence, so the count at the front is the only
                // marker of where the list stops.
                this.save_.bins[37] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // Same scheme as bins[37]: the count, then each occurrence with its index, the
                // releaseTime_ of entry 0 and the flag comparing it with the previous entry from i
                // = 2 on.
                StreamUtil.WriteInt(byteArrayOutputStream, (int)global::form.GameForm.movePastLog1_.Size());
                for (int i = 0; i < global::form.GameForm.movePastLog1_.Size(); i++)
                {
                    bool isInheritData = false;
                    if ((i - 1) > 0)
                    {
                        if (((global::data.MoveSellOccurence)global::form.GameForm.movePastLog1_.ElementAt(i)).boostItemDrop_ - ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog1_.ElementAt((i - 1))).boostItemDrop_ != 0)
                        {
                            isInheritData = true;
                        }
                        if (((global::data.MoveSellOccurence)global::form.GameForm.movePastLog1_.ElementAt(i)).boostTitleCustomer_ - ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog1_.ElementAt((i - 1))).boostTitleCustomer_ != 0)
                        {
                            isInheritData = true;
                        }
                    }
                    // moveEndTime is read again from entry 0 on each pass. It has the same value
                    // for every i as long as the log does not change during the save.
                    long moveEndTime = ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog1_.ElementAt(0)).releaseTime_;
                    ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog1_.ElementAt(i)).Serialize(byteArrayOutputStream, i, moveEndTime, isInheritData);
                }
                // bins[41] to bins[44] hold four past logs in consecutive slots, each using the
                // same record layout as bins[37].
                this.save_.bins[41] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // Same scheme as bins[37] for the second past log.
                StreamUtil.WriteInt(byteArrayOutputStream, (int)global::form.GameForm.movePastLog2_.Size());
                for (int i = 0; i < global::form.GameForm.movePastLog2_.Size(); i++)
                {
                    bool isInheritData = false;
                    if ((i - 1) > 0)
                    {
                        if (((global::data.MoveSellOccurence)global::form.GameForm.movePastLog2_.ElementAt(i)).boostItemDrop_ - ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog2_.ElementAt((i - 1))).boostItemDrop_ != 0)
                        {
                            isInheritData = true;
                        }
                        if (((global::data.MoveSellOccurence)global::form.GameForm.movePastLog2_.ElementAt(i)).boostTitleCustomer_ - ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog2_.ElementAt((i - 1))).boostTitleCustomer_ != 0)
                        {
                            isInheritData = true;
                        }
                    }
                    long moveEndTime = ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog2_.ElementAt(0)).releaseTime_;
                    ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog2_.ElementAt(i)).Serialize(byteArrayOutputStream, i, moveEndTime, isInheritData);
                }
                this.save_.bins[42] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // Same scheme as bins[37] for the third past log.
                StreamUtil.WriteInt(byteArrayOutputStream, (int)global::form.GameForm.movePastLog3_.Size());
                for (int i = 0; i < global::form.GameForm.movePastLog3_.Size(); i++)
                {
                    bool isInheritData = false;
                    if ((i - 1) > 0)
                    {
                        if (((global::data.MoveSellOccurence)global::form.GameForm.movePastLog3_.ElementAt(i)).boostItemDrop_ - ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog3_.ElementAt((i - 1))).boostItemDrop_ != 0)
                        {
                            isInheritData = true;
                        }
                        if (((global::data.MoveSellOccurence)global::form.GameForm.movePastLog3_.ElementAt(i)).boostTitleCustomer_ - ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog3_.ElementAt((i - 1))).boostTitleCustomer_ != 0)
                        {
                            isInheritData = true;
                        }
                    }
                    long moveEndTime = ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog3_.ElementAt(0)).releaseTime_;
                    ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog3_.ElementAt(i)).Serialize(byteArrayOutputStream, i, moveEndTime, isInheritData);
                }
                this.save_.bins[43] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // Same scheme as bins[37] for the fourth past log.
                StreamUtil.WriteInt(byteArrayOutputStream, (int)global::form.GameForm.movePastLog4_.Size());
                for (int i = 0; i < global::form.GameForm.movePastLog4_.Size(); i++)
                {
                    bool isInheritData = false;
                    if ((i - 1) > 0)
                    {
                        if (((global::data.MoveSellOccurence)global::form.GameForm.movePastLog4_.ElementAt(i)).boostItemDrop_ - ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog4_.ElementAt((i - 1))).boostItemDrop_ != 0)
                        {
                            isInheritData = true;
                        }
                        if (((global::data.MoveSellOccurence)global::form.GameForm.movePastLog4_.ElementAt(i)).boostTitleCustomer_ - ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog4_.ElementAt((i - 1))).boostTitleCustomer_ != 0)
                        {
                            isInheritData = true;
                        }
                    }
                    long moveEndTime = ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog4_.ElementAt(0)).releaseTime_;
                    ((global::data.MoveSellOccurence)global::form.GameForm.movePastLog4_.ElementAt(i)).Serialize(byteArrayOutputStream, i, moveEndTime, isInheritData);
                }
                this.save_.bins[44] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // Single-value bins use the constant 1 as their count, with a loop that runs once.
                // A reader still sees a count prefix, just as with the array bins.
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                // The loop runs only for i = 0, and i is not used inside, so its body is written
                // exactly once after the count 1.
                for (int i = 0; i < 1; i++)
                {
                    // The (sbyte) cast keeps the low 8 bits, so only -128 to 127 survive. For
                    // example, 200 is stored as -56.
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.newProductionMessage_);
                }
                // bins[92] is therefore the int 1 followed by a single byte.
                this.save_.bins[92] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // equipItemNow_ is a SubForm field. It is written to bins[90] as a count and then
                // full-width ints.
                StreamUtil.WriteInt(byteArrayOutputStream, form.SubForm.equipItemNow_.Length);
                for (int i = 0; i < form.SubForm.equipItemNow_.Length; ++i)
                {
                    StreamUtil.WriteInt(byteArrayOutputStream, form.SubForm.equipItemNow_[i]);
                }
                this.save_.bins[90] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // The count 1 tells a reader to take one seven-field group.
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                for (int i = 0; i < 1; i++)
                {
                    // After the count, bins[91] packs seven fields. These are the treasure-result
                    // byte, the place id byte, the plan time as a short, the first plan entry,
                    // then the three move recipe ids as bytes. The order is the format.
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.prepareMakeTresureResult_);
                    // The same place id is also saved at full int width in bins[52]. This copy is
                    // narrowed to a byte.
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)form.SubForm.thisPlaceId_);
                    // The (short) cast keeps -32768 to 32767. For example, a plan time of 40000
                    // would be stored as -25536.
                    StreamUtil.WriteShort(byteArrayOutputStream, (short)form.SubForm.thisPlanTime_);
                    // Only element 0 of planNow_ is saved.
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)form.SubForm.planNow_[0]);
                    // The three recipe ids follow in the same 1, 2, 3 order used for the move-sale
                    // Sweets in bins[38], and each wraps outside -128 to 127.
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.moveOkashi1_recipeId);
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.moveOkashi2_recipeId);
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.moveOkashi3_recipeId);
                }
                this.save_.bins[91] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                for (int i = 0; i < 1; i++)
                {
                    // bins[96] is the count 1 followed by one full-width int.
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.expandRecipeMaxAmount_);
                }
                this.save_.bins[96] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                for (int i = 0; i < 1; i++)
                {
                    // bins[86], bins[87] and bins[88] each hold the count 1 and one int. They
                    // carry now_mail_order, nowMoveEndFrame_ and beforeTresureWait_ in turn.
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.now_mail_order);
                }
                this.save_.bins[86] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                for (int i = 0; i < 1; i++)
                {
                    StreamUtil.WriteInt(byteArrayOutputStream, form.GameForm.nowMoveEndFrame_);
                }
                this.save_.bins[87] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                for (int i = 0; i < 1; i++)
                {
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.beforeTresureWait_);
                }
                this.save_.bins[88] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                for (int i = 0; i < 1; i++)
                {
                    // Two booleans, success first and then failure.
                    StreamUtil.WriteBoolean(byteArrayOutputStream, form.GameForm.moveSalesSuccessed_);
                    StreamUtil.WriteBoolean(byteArrayOutputStream, form.GameForm.moveSalesFailed_);
                }
                this.save_.bins[89] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[11] is a count-prefixed boolean array of shelf kinds.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.availShelfKind_.Length);
                for (int i = 0; i < global::form.GameForm.availShelfKind_.Length; i++)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.availShelfKind_[i]);
                }

                this.save_.bins[11] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // The length header of bins[12] is a full int, while each element after it is a
                // single byte.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.investAvailable_.Length);
                for (int i = 0; i < global::form.GameForm.investAvailable_.Length; i++)
                {
                    // Each entry is narrowed to a byte, and values outside -128 to 127 wrap.
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.investAvailable_[i]);
                }

                this.save_.bins[12] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // eatTableAvailable is narrowed to bytes in bins[13], so a value of 130 would be
                // stored as -126.
                StreamUtil.WriteInt(byteArrayOutputStream, form.GameForm.eatTableAvailable.Length);
                for (int i = 0; i < form.GameForm.eatTableAvailable.Length; ++i)
                {
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)form.GameForm.eatTableAvailable[i]);
                }

                this.save_.bins[13] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // Each dough record writes itself after the count in bins[14].
                StreamUtil.WriteInt(byteArrayOutputStream, (int)global::form.GameForm.doughStock_.Size());
                for (int i = 0; i < global::form.GameForm.doughStock_.Size(); i++)
                {
                    ((global::data.Dough)global::form.GameForm.doughStock_.ElementAt(i)).Serialize(byteArrayOutputStream);
                }

                this.save_.bins[14] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // The conveyor items are saved in list order as TempOkashi records in bins[15].
                StreamUtil.WriteInt(byteArrayOutputStream, (int)global::form.GameForm.okashiOnConveyor.Size());
                for (int i = 0; i < global::form.GameForm.okashiOnConveyor.Size(); i++)
                {
                    ((global::data.TempOkashi)global::form.GameForm.okashiOnConveyor.ElementAt(i)).Serialize(byteArrayOutputStream);
                }

                this.save_.bins[15] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // availConcours_ is narrowed to bytes in bins[16], each with the same -128 to 127
                // limit.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.availConcours_.Length);
                for (int i = 0; i < global::form.GameForm.availConcours_.Length; i++)
                {
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.availConcours_[i]);
                }

                this.save_.bins[16] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // Owned items are written as ItemData records after the count in bins[17].
                StreamUtil.WriteInt(byteArrayOutputStream, (int)global::form.GameForm.haveItem_.Size());
                for (int i = 0; i < global::form.GameForm.haveItem_.Size(); i++)
                {
                    ((global::data.ItemData)global::form.GameForm.haveItem_.ElementAt(i)).Serialize(byteArrayOutputStream);
                }
                this.save_.bins[17] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[54] to bins[57] each hold one treasure event array with its own count, in
                // the order kind, param, act time, rare.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.tresureEventKind_.Length);
                for (int i = 0; i < global::form.GameForm.tresureEventKind_.Length; ++i)
                {
                    // The treasure event arrays in bins[54] to bins[57] are narrowed to shorts, so
                    // each element must stay within -32768 to 32767.
                    StreamUtil.WriteShort(byteArrayOutputStream, (short)global::form.GameForm.tresureEventKind_[i]);
                }
                this.save_.bins[54] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.tresureEventParam_.Length);
                for (int i = 0; i < global::form.GameForm.tresureEventParam_.Length; ++i)
                {
                    StreamUtil.WriteShort(byteArrayOutputStream, (short)global::form.GameForm.tresureEventParam_[i]);
                }
                this.save_.bins[55] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.tresureEventActTime_.Length);
                for (int i = 0; i < global::form.GameForm.tresureEventActTime_.Length; ++i)
                {
                    // For example, an act time of 33000 would be stored as -32536.
                    StreamUtil.WriteShort(byteArrayOutputStream, (short)global::form.GameForm.tresureEventActTime_[i]);
                }
                this.save_.bins[56] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.tresureEventRare_.Length);
                for (int i = 0; i < global::form.GameForm.tresureEventRare_.Length; ++i)
                {
                    StreamUtil.WriteShort(byteArrayOutputStream, (short)global::form.GameForm.tresureEventRare_[i]);
                }
                this.save_.bins[57] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[19] and bins[20] are count-prefixed boolean arrays, for prouctionAvailable_
                // and developAvailableList_.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.prouctionAvailable_.Length);
                for (int i = 0; i < global::form.GameForm.prouctionAvailable_.Length; i++)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.prouctionAvailable_[i]);
                }
                this.save_.bins[19] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.developAvailableList_.Length);
                for (int i = 0; i < global::form.GameForm.developAvailableList_.Length; i++)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.developAvailableList_[i]);
                }
                this.save_.bins[20] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // Shop stock values are narrowed to bytes in bins[21]. For example, a stock of 300
                // is stored as 44.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.shop_item_stock.Length);
                for (int i = 0; i < global::form.GameForm.shop_item_stock.Length; ++i)
                {
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.shop_item_stock[i]);
                }
                this.save_.bins[21] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[39] and bins[40] hold haveEquipItemAll_ and haveStockItemAll_ as bytes,
                // each with its own count.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.haveEquipItemAll_.Length);
                for (int i = 0; i < global::form.GameForm.haveEquipItemAll_.Length; ++i)
                {
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.haveEquipItemAll_[i]);
                }
                this.save_.bins[39] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.haveStockItemAll_.Length);
                for (int i = 0; i < global::form.GameForm.haveStockItemAll_.Length; ++i)
                {
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.haveStockItemAll_[i]);
                }
                this.save_.bins[40] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                for (int i = 0; i < 1; ++i)
                {
                    // Two ints, the treasure medal first and then the dendou medal.
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.getTresureMedal_);
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.getDendouMedal_);
                }
                this.save_.bins[51] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[22] holds flag_list as a count followed by booleans.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.flag_list.Length);
                for (int i = 0; i < global::form.GameForm.flag_list.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.flag_list[i]);
                }
                this.save_.bins[22] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // Entries are pairs, the result and then the score for the same index. The length
                // header comes from allAwardResult_ alone, so allAwardResultScore_ must be at
                // least as long or the loop throws.
                StreamUtil.WriteInt(byteArrayOutputStream, this.allAwardResult_.Length);
                for (int i = 0; i < this.allAwardResult_.Length; ++i)
                {
                    // With two entries, for example, the bin reads 2, result 0, score 0, result 1,
                    // score 1.
                    StreamUtil.WriteInt(byteArrayOutputStream, this.allAwardResult_[i]);
                    StreamUtil.WriteInt(byteArrayOutputStream, this.allAwardResultScore_[i]);
                }
                this.save_.bins[36] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[23] uses a count followed by short-width delays.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.delay_time_list.Length);
                for (int i = 0; i < global::form.GameForm.delay_time_list.Length; ++i)
                {
                    // Delays are narrowed to short and must fit in -32768 to 32767.
                    StreamUtil.WriteShort(byteArrayOutputStream, (short)global::form.GameForm.delay_time_list[i]);
                }
                this.save_.bins[23] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[24] holds one byte per entry of checkFirstComeInCustomer_ after its count.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.checkFirstComeInCustomer_.Length);
                for (int i = 0; i < global::form.GameForm.checkFirstComeInCustomer_.Length; ++i)
                {
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.checkFirstComeInCustomer_[i]);
                }
                this.save_.bins[24] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // There is no count prefix here: the bin is always exactly 12 ints. salesAll2_
                // needs at least 12 entries or indexing throws, and entries past index 11 are not
                // saved.
                for (int i = 0; i < 12; ++i)
                {
                    // bins[25] holds salesAll2_[0] first and salesAll2_[11] last, with nothing
                    // before or after them.
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.salesAll2_[i]);
                }
                this.save_.bins[25] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // Production levels are stored as bytes in bins[26], so each level must stay
                // within -128 to 127.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.productionLv_.Length);
                for (int i = 0; i < global::form.GameForm.productionLv_.Length; ++i)
                {
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.productionLv_[i]);
                }
                this.save_.bins[26] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[27] to bins[29] hold the three production need-exp arrays at full int
                // width, each with its own count, in the order volume, taste, flavor.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.productionNeedExpVolume_.Length);
                for (int i = 0; i < global::form.GameForm.productionNeedExpVolume_.Length; ++i)
                {
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.productionNeedExpVolume_[i]);
                }
                this.save_.bins[27] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.productionNeedExpTaste_.Length);
                for (int i = 0; i < global::form.GameForm.productionNeedExpTaste_.Length; ++i)
                {
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.productionNeedExpTaste_[i]);
                }
                this.save_.bins[28] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.productionNeedExpFlavor_.Length);
                for (int i = 0; i < global::form.GameForm.productionNeedExpFlavor_.Length; ++i)
                {
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.productionNeedExpFlavor_[i]);
                }
                this.save_.bins[29] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[30] and bins[31] are count-prefixed byte arrays, for newRecipeDiscover and
                // investAddFlag_.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newRecipeDiscover.Length);
                for (int i = 0; i < global::form.GameForm.newRecipeDiscover.Length; ++i)
                {
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.newRecipeDiscover[i]);
                }
                this.save_.bins[30] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.investAddFlag_.Length);
                for (int i = 0; i < global::form.GameForm.investAddFlag_.Length; ++i)
                {
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.investAddFlag_[i]);
                }
                this.save_.bins[31] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[32] and bins[93] write their one object straight after the 1 with no loop.
                // This gives the same bytes a single-pass loop would.
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                // The constant 1, then the single contest Sweets object.
                global::form.GameForm.concour_sweets.Serialize(byteArrayOutputStream);

                this.save_.bins[32] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                // The constant 1, then the single temporary Sweets object.
                form.SubForm.tempKyoukaSweets.Serialize(byteArrayOutputStream);

                this.save_.bins[93] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                for (int i = 0; i < 1; ++i)
                {
                    // bins[33] and bins[34] each hold the count 1 and one byte, for nowConcourId_
                    // and nowConcourLv_.
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.nowConcourId_);
                }
                this.save_.bins[33] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                for (int i = 0; i < 1; ++i)
                {
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.nowConcourLv_);
                }
                this.save_.bins[34] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                for (int i = 0; i < 1; ++i)
                {
                    // sale_concour_ keeps full int width in bins[35].
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.sale_concour_);
                }
                this.save_.bins[35] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                for (int i = 0; i < 1; ++i)
                {
                    // This is the same place id as in bins[91], written here at full int width.
                    StreamUtil.WriteInt(byteArrayOutputStream, form.SubForm.thisPlaceId_);
                }
                this.save_.bins[52] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[72] to bins[77] each hold one count-prefixed boolean array of new-flags, in
                // the order invest, shop, concour, material, production, kyaku.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newFlagInvest_.Length);
                for (int i = 0; i < global::form.GameForm.newFlagInvest_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newFlagInvest_[i]);
                }
                this.save_.bins[72] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newFlagShop_.Length);
                for (int i = 0; i < global::form.GameForm.newFlagShop_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newFlagShop_[i]);
                }
                this.save_.bins[73] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newFlagConcour_.Length);
                for (int i = 0; i < global::form.GameForm.newFlagConcour_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newFlagConcour_[i]);
                }
                this.save_.bins[74] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newFlagMaterial_.Length);
                for (int i = 0; i < global::form.GameForm.newFlagMaterial_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newFlagMaterial_[i]);
                }
                this.save_.bins[75] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newFlagProduction_.Length);
                for (int i = 0; i < global::form.GameForm.newFlagProduction_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newFlagProduction_[i]);
                }
                this.save_.bins[76] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newFlagKyaku_.Length);
                for (int i = 0; i < global::form.GameForm.newFlagKyaku_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newFlagKyaku_[i]);
                }
                this.save_.bins[77] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[78] holds nine count-prefixed flag arrays back to back, in this order:
                // clerk, genkan, hashira, hisashi, inner shop, kadan, shutter, table, yane. Each
                // array carries its own length, but a reader must take them in this order.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newFlagClerk_.Length);
                for (int i = 0; i < global::form.GameForm.newFlagClerk_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newFlagClerk_[i]);
                }

                // Genkan follows clerk directly. The only boundary between the two arrays is the
                // genkan length int.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newFlagInteriorGenkan_.Length);
                for (int i = 0; i < global::form.GameForm.newFlagInteriorGenkan_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newFlagInteriorGenkan_[i]);
                }

                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newFlagInteriorHashira_.Length);
                for (int i = 0; i < global::form.GameForm.newFlagInteriorHashira_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newFlagInteriorHashira_[i]);
                }

                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newFlagInteriorHisashi_.Length);
                for (int i = 0; i < global::form.GameForm.newFlagInteriorHisashi_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newFlagInteriorHisashi_[i]);
                }


                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newFlagInteriorInnerShop_.Length);
                for (int i = 0; i < global::form.GameForm.newFlagInteriorInnerShop_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newFlagInteriorInnerShop_[i]);
                }


                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newFlagInteriorKadan_.Length);
                for (int i = 0; i < global::form.GameForm.newFlagInteriorKadan_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newFlagInteriorKadan_[i]);
                }
                // Shutter follows kadan in the same bin, with no gap between the two arrays.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newFlagInteriorShutter_.Length);
                for (int i = 0; i < global::form.GameForm.newFlagInteriorShutter_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newFlagInteriorShutter_[i]);
                }

                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newFlagInteriorTable_.Length);
                for (int i = 0; i < global::form.GameForm.newFlagInteriorTable_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newFlagInteriorTable_[i]);
                }

                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newFlagInteriorYane_.Length);
                for (int i = 0; i < global::form.GameForm.newFlagInteriorYane_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newFlagInteriorYane_[i]);
                }

                // All nine arrays end up together in bins[78].
                this.save_.bins[78] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[79] to bins[84] mirror bins[72] to bins[77] for the temp new-flags, in the
                // same order.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newTempFlagInvest_.Length);
                for (int i = 0; i < global::form.GameForm.newTempFlagInvest_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newTempFlagInvest_[i]);
                }
                this.save_.bins[79] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newTempFlagShop_.Length);
                for (int i = 0; i < global::form.GameForm.newTempFlagShop_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newTempFlagShop_[i]);
                }
                this.save_.bins[80] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newTempFlagConcour_.Length);
                for (int i = 0; i < global::form.GameForm.newTempFlagConcour_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newTempFlagConcour_[i]);
                }
                this.save_.bins[81] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newTempFlagMaterial_.Length);
                for (int i = 0; i < global::form.GameForm.newTempFlagMaterial_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newTempFlagMaterial_[i]);
                }
                this.save_.bins[82] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newTempFlagProduction_.Length);
                for (int i = 0; i < global::form.GameForm.newTempFlagProduction_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newTempFlagProduction_[i]);
                }
                this.save_.bins[83] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newTempFlagKyaku_.Length);
                for (int i = 0; i < global::form.GameForm.newTempFlagKyaku_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newTempFlagKyaku_[i]);
                }
                this.save_.bins[84] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[85] repeats the bins[78] layout for the temp flags, with the same nine
                // arrays in the same order.
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newTempFlagClerk_.Length);
                for (int i = 0; i < global::form.GameForm.newTempFlagClerk_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newTempFlagClerk_[i]);
                }

                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorGenkan_.Length);
                for (int i = 0; i < global::form.GameForm.newTempFlagInteriorGenkan_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorGenkan_[i]);
                }

                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorHashira_.Length);
                for (int i = 0; i < global::form.GameForm.newTempFlagInteriorHashira_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorHashira_[i]);
                }

                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorHisashi_.Length);
                for (int i = 0; i < global::form.GameForm.newTempFlagInteriorHisashi_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorHisashi_[i]);
                }

                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorInnerShop_.Length);
                for (int i = 0; i < global::form.GameForm.newTempFlagInteriorInnerShop_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorInnerShop_[i]);
                }
                // Kadan follows inner shop here too, keeping the order used in bins[78].
                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorKadan_.Length);
                for (int i = 0; i < global::form.GameForm.newTempFlagInteriorKadan_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorKadan_[i]);
                }

                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorShutter_.Length);
                for (int i = 0; i < global::form.GameForm.newTempFlagInteriorShutter_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorShutter_[i]);
                }

                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorTable_.Length);
                for (int i = 0; i < global::form.GameForm.newTempFlagInteriorTable_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorTable_[i]);
                }

                StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorYane_.Length);
                for (int i = 0; i < global::form.GameForm.newTempFlagInteriorYane_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.newTempFlagInteriorYane_[i]);
                }


                // bins[85] holds all nine temp arrays.
                this.save_.bins[85] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // The interior unlock arrays go to bins 62 to 65 and 68 to 71, one count-prefixed
                // boolean array each.
                StreamUtil.WriteInt(byteArrayOutputStream, interiorAvailYane_.Length);
                for (int i = 0; i < interiorAvailYane_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, interiorAvailYane_[i]);
                }
                this.save_.bins[62] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // The first group runs yane, hisashi, hashira, genkan for bins 62 to 65.
                StreamUtil.WriteInt(byteArrayOutputStream, interiorAvailHisashi_.Length);
                for (int i = 0; i < interiorAvailHisashi_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, interiorAvailHisashi_[i]);
                }
                this.save_.bins[63] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, interiorAvailHashira_.Length);
                for (int i = 0; i < interiorAvailHashira_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, interiorAvailHashira_[i]);
                }

                this.save_.bins[64] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, interiorAvailGenkan_.Length);
                for (int i = 0; i < interiorAvailGenkan_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, interiorAvailGenkan_[i]);
                }
                this.save_.bins[65] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // The second group runs kadan, shutter, table, inner shop for bins 68 to 71. Bins
                // 66 and 67 are not assigned in this method.
                StreamUtil.WriteInt(byteArrayOutputStream, interiorAvailKadan_.Length);
                for (int i = 0; i < interiorAvailKadan_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, interiorAvailKadan_[i]);
                }
                this.save_.bins[68] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, interiorAvailShutter_.Length);
                for (int i = 0; i < interiorAvailShutter_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, interiorAvailShutter_[i]);
                }
                this.save_.bins[69] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, interiorAvailTable_.Length);
                for (int i = 0; i < interiorAvailTable_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, interiorAvailTable_[i]);
                }
                this.save_.bins[70] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                StreamUtil.WriteInt(byteArrayOutputStream, interiorAvailInnerShop_.Length);
                for (int i = 0; i < interiorAvailInnerShop_.Length; ++i)
                {
                    StreamUtil.WriteBoolean(byteArrayOutputStream, interiorAvailInnerShop_[i]);
                }
                this.save_.bins[71] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // bins[94] holds the board-game state as one fixed sequence after the count 1.
                // Because widths are mixed (bool, byte, int), both the order and each field's
                // width are part of the format, and changing either shifts everything that
                // follows.
                StreamUtil.WriteInt(byteArrayOutputStream, 1);
                for (int i = 0; i < 1; ++i)
                {
                    // The block opens with sugorokuNow_ and sugorokuNormaClear_ as booleans.
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.sugorokuNow_);
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.sugorokuNormaClear_);
                    // Four full-width ints follow, from sugorokuFrame_ to nowSugorokuLoop_.
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.sugorokuFrame_);
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.tiyokoPointNorma_);
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.tiyokoHavePoint_);
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.nowSugorokuLoop_);
                    // The byte-width fields in this block wrap outside -128 to 127. These are the
                    // square, the turn roll, the reward and need points, the JP point and the JP
                    // dice rest.
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.nowSugorokuMasu_);
                    // After the square byte come five full-width ints, from zureMasu_ to
                    // zureMasuScrollTempSum_.
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.zureMasu_);
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.zureFrame_);
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.zureMasuScrollAll_);
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.beforeZureMasuScrollAll_);
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.zureMasuScrollTempSum_);
                    // Five Hatena random flags follow as booleans, in the order Mag, Plus, Minus,
                    // PlusMinus1, PlusMinus2.
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.sugorokuHatenaAllRandomMag_);
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.sugorokuHatenaAllRandomPlus_);
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.sugorokuHatenaAllRandomMinus_);
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.sugorokuHatenaAllRandomPlusMinus1_);
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.sugorokuHatenaAllRandomPlusMinus2_);
                    // Three bytes in a row follow: thisTurnSaikoro_, sugorokuRewardPoint_ and
                    // sugorokuNeedMakePoint_. A reward point of 130, for example, would be stored
                    // as -126.
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.thisTurnSaikoro_);
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.sugorokuRewardPoint_);
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.sugorokuNeedMakePoint_);
                    // sugorokuTimeEla_ as an int and sugorokuReserverStart_ as a boolean end the
                    // fixed part before the dice stock.
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.sugorokuTimeEla_);
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.sugorokuReserverStart_);

                    // diceStock_ and sugorokuJPMapSafe_ are written without a length, so a reader
                    // must already know how long they are. Resizing either array moves every field
                    // written after it.
                    for (int j = 0; j < global::form.GameForm.diceStock_.Length; j++)
                    {
                        // A five-entry diceStock_, for example, adds five byte values here, and
                        // actWaitDiceCount_ follows right after the fifth.
                        StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.diceStock_[j]);
                    }
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.actWaitDiceCount_);
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.sugorokuJpPoint_);
                    for (int j = 0; j < global::form.GameForm.sugorokuJPMapSafe_.Length; j++)
                    {
                        // One boolean is written per entry of sugorokuJPMapSafe_, with no count in
                        // front.
                        StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.sugorokuJPMapSafe_[j]);
                    }

                    // The temp sum comes before the total here, the reverse of zureMasuScrollAll_
                    // and zureMasuScrollTempSum_ above, so a reader must follow each group's own
                    // order.
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.zureJPMasuScrollTempSum_);
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.zureJPMasuScrollAll_);

                    // sugorokuJpPointBefore_ is saved at full int width, while sugorokuJpPoint_
                    // above is narrowed to a byte.
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.sugorokuJpPointBefore_);
                    StreamUtil.WriteByte(byteArrayOutputStream, (sbyte)global::form.GameForm.JPDiceRest_);
                    StreamUtil.WriteBoolean(byteArrayOutputStream, global::form.GameForm.sugorokuHatenaAllRandomJP_);

                    // Three rest values close bins[94] as full-width ints.
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.tempRestMedalDraw_);
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.tempRestUpMetal_);
                    StreamUtil.WriteInt(byteArrayOutputStream, global::form.GameForm.tempRestUpMetalVal_);

                }
                this.save_.bins[94] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                byteArrayOutputStream = new ByteArrayOutputStream();
                // The count, then each Dendou entry serializing itself.
                StreamUtil.WriteInt(byteArrayOutputStream, (int)global::form.GameForm.availDendouAll_.Size());
                for (int i = 0; i < global::form.GameForm.availDendouAll_.Size(); ++i)
                {
                    ((global::data.Dendou)global::form.GameForm.availDendouAll_.ElementAt(i)).Serialize(byteArrayOutputStream);
                }
                this.save_.bins[95] = byteArrayOutputStream.ToByteArray();
                byteArrayOutputStream.Close();

                // The service returns its own serialized state, which is stored as bins[61] in the
                // same record as the game data.
                KairoService wrapper = KairoService.GetInstance();
                // The (sbyte[]) cast needs WriteGame's result to be an sbyte array at run time, or
                // an InvalidCastException stops the save.
                this.save_.bins[61] = (sbyte[])wrapper.WriteGame();

                // Second write of record 1, now with every bin rebuilt. Bins not assigned in this
                // method keep whatever save_ already held and are written unchanged.
                recordStore = RecordStore.OpenRecordStore(0);
                // The store opened just above stays open through the summary updates, the second
                // SaveSystem call and the size log. Only the finally block closes it.
                recordStore.WriteRecord(1, this.save_.ToByteArray());
                // Money is stored as a string for the summary record. It is taken from the secured
                // value, not read back from bins[97].
                this.sys_.strs[3] = JString.ValueOf(this.secureMoney_.Get());
                // Packs save_.ints[1], [2] and [3] as decimal digit groups: ints[1] × 10000 +
                // ints[2] × 100 + ints[3]. For example, 3, 12 and 5 give 31205. The groups stay
                // separable only while ints[2] and ints[3] are between 0 and 99, and an ints[1]
                // above 214748 overflows int.
                this.sys_.ints[11] = this.save_.ints[1] * 100 * 100 + this.save_.ints[2] * 100 + this.save_.ints[3];
                // The system record is stored a second time so the summary fields set just above
                // are written after the game record.
                this.sys_.ints[5] = 1;
                // sys_.strs[2], copied near the top, and the strs[3] and ints[11] set just above
                // all belong to the record this call stores.
                this.SaveSystem();

                // Config.PRINT controls only the logging below. The record writes are finished by
                // this point.
                if (Config.PRINT)
                {
                    // Serializes save_ a third time only to measure it. This runs only when
                    // Config.PRINT is set.
                    int size = this.save_.ToByteArray().Length;

                    // Whole kilobytes plus hundredths by integer division. For example, 5000 bytes
                    // gives 4 and (904 × 100) / 1024 = 88, printed as "4.88kb".
                    Log.Info("save:" + size + "byte (" + (size / 1024) + "." +
                            ((size % 1024) * 100 / 1024) + "kb)", null);
                }
            }
            finally
            {
                // Runs whether the method finished or threw, and closes the stream assigned last.
                // On the normal path that stream has already been closed once above.
                if (byteArrayOutputStream != null)
                {
                    // After a throw part-way through a bin, this is that bin's unclosed stream,
                    // and the bin's slot in save_.bins keeps its previous bytes.
                    byteArrayOutputStream.Close();
                }
                byteArrayOutputStream = null;
                // Runs on both paths, so the record store is closed even when a write throws.
                if (recordStore != null)
                {
                    // On the normal path this closes the handle from the second open. If the first
                    // WriteRecord throws, it closes the first handle. A throw between the first
                    // close and the second open leaves the variable null, so nothing is closed.
                    recordStore.CloseRecordStore();
                }
                recordStore = null;
            }
        }
    }
}
