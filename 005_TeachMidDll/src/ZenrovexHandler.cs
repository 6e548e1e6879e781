/*
 * Converts one parsed 0xA1 reply into a ZenroVexProtocol with a header, version, receiver id and
 * one CardsProtocol per non-null item. Each item from SpCmdReplyHandler.AnalyData is rendered as
 * binary text and sliced by position. The top two bits of Cmd choose an answer card ("00" or "01")
 * or a key card ("10"), and bits of Tid, KeyIndex and Answer fill the card fields.
 * BusinessHandler.ZenrovexToString later formats these fields into messages. Any exception is
 * logged and gives null.
 */
using System;

namespace TeachMidDll
{
    class ZenrovexHandler
    {
        public static ZenroVexProtocol Send2NlCmd05(SpReply spReply)
        {
            ZenroVexProtocol zenroVexResult = null;
            try
            {
                zenroVexResult = new ZenroVexProtocol();
                zenroVexResult.Head = "RTE";
                zenroVexResult.Vsn = Parameters.ZenroVexVsn;
                // Addr in decimal, padded on the right with spaces to 18 characters, e.g. 12
                // becomes "12" followed by 16 spaces.
                zenroVexResult.ReceverId = Convert.ToInt32(spReply.Addr).ToString().PadRight(18, ' ');
                var cards = new System.Collections.Generic.List<CardsProtocol>();
                var items = SpCmdReplyHandler.AnalyData(spReply);
                for (int i = 0; i < items.Count; i++)
                {
                    // Null items add no card.
                    if (items[i] != null)
                    {
                        var card = new CardsProtocol();
                        // Binary strings are most significant bit first, so Substring(0, 2) gives
                        // the top two bits. Example: Cmd 0x85 is "10000101", which gives "10", a
                        // key card whose cardcmd is "000101" = 5.
                        var cmd = Common.ByteToBin(items[i].Cmd);
                        var keyIndex = Common.BytesToBin(items[i].KeyIndex);
                        var answer = Common.BytesToBin(items[i].Answer);
                        var cmdHead = cmd.Substring(0, 2);
                        switch (cmdHead)
                        {
                            case "00":
                            case "01":
                                {
                                    card.cardtype = "01";
                                    // Tid modulo 50 is padded to 8 digits and then to 10
                                    // characters, e.g. Tid 115 gives "00000015" plus two spaces.
                                    card.id = (Convert.ToInt64(Common.BytesToBin(items[i].Tid), 2) % 50).ToString().PadLeft(8, '0').PadRight(10, ' ');
                                    // Substring(5) drops the top five bits. For a one-byte
                                    // KeyIndex of 0x0B ("00001011"), "011" remains, so answernum
                                    // is "003".
                                    card.answernum = (Convert.ToInt64(keyIndex.Substring(5), 2)).ToString().PadLeft(3, '0');

                                }
                                break;
                            case "10":
                                {
                                    card.cardtype = "10";
                                    // Key cards keep the full Tid value, right-aligned in 10
                                    // characters.
                                    card.id = (Convert.ToInt64(Common.BytesToBin(items[i].Tid), 2)).ToString().PadLeft(10, ' ');
                                    card.cardcmd = (Convert.ToInt32(cmd.Substring(2, 6), 2)).ToString();
                                    // keyvalue uses the same KeyIndex bits as answernum, later
                                    // offset by 30 in ZenrovexToString.
                                    card.keyvalue = (Convert.ToInt32(keyIndex.Substring(5), 2)).ToString();
                                }
                                break;
                            case "11":
                                break;
                            default:
                                break;
                        }

                        if (card.cardtype == "01")
                        {
                            //答案选择判断
                            var abyte0 = answer.Substring(0, 2);
                            // Only a leading "01" sets answerresult, and the rightmost set bit
                            // among positions 15 down to 10 picks 1 to 6. Example: Answer bytes
                            // 0x40 0x06 give "0100000000000110"; bit 15 is 0 and bit 14 is 1, so
                            // the result is "00000002". Answer needs at least two bytes, or
                            // Substring throws and the whole reply gives null.
                            switch (abyte0)
                            {
                                case "01":
                                    if (answer.Substring(15, 1) == "1")
                                    {
                                        card.answerresult = "1".PadLeft(8, '0');
                                    }
                                    else if (answer.Substring(14, 1) == "1")
                                    {
                                        card.answerresult = "2".PadLeft(8, '0');
                                    }
                                    else if (answer.Substring(13, 1) == "1")
                                    {
                                        card.answerresult = "3".PadLeft(8, '0');
                                    }
                                    else if (answer.Substring(12, 1) == "1")
                                    {
                                        card.answerresult = "4".PadLeft(8, '0');
                                    }
                                    else if (answer.Substring(11, 1) == "1")
                                    {
                                        card.answerresult = "5".PadLeft(8, '0');
                                    }
                                    else if (answer.Substring(10, 1) == "1")
                                    {
                                        card.answerresult = "6".PadLeft(8, '0');
                                    }
                                    break;
                                case "10":
                                    break;
                                case "11":
                                    break;
                                default:
                                    break;
                            }
                        }
                        // Cards of type 11 or unmatched types are still added with no card type
                        // and are later cut off by ZenrovexToString.
                        cards.Add(card);
                    }
                }
                // 21 characters per card plus 2, counting every added card, e.g. 3 cards give
                // "0065".
                zenroVexResult.ContentLength = (21 * cards.Count + 2).ToString().PadLeft(4, '0');
                zenroVexResult.CmdNum = "01";
                zenroVexResult.ListCard = cards;
            }
            catch (Exception ex)
            {
                Common.WriteLog(ex.Message);
                return null;
            }
            return zenroVexResult;
        }
    }
}
