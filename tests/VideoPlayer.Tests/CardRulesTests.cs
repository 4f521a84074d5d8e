using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace VideoPlayer.Tests
{
    /// <summary>
    /// The rules that reading a card rests on: which index records count, what a broken index
    /// does, and records cut at the end of a read.
    /// </summary>
    public class CardRulesTests
    {
        static string CopyOfCard(string name)
        {
            string copy = TestCard.NewFolder(name);
            foreach (string file in Directory.GetFiles(TestCard.Default))
            {
                File.Copy(file, Path.Combine(copy, Path.GetFileName(file)), true);
            }
            return copy;
        }

        [Fact]
        public void IndexRecordsWithABadChecksumOrNoLengthAreLeftOut()
        {
            string card = CopyOfCard("bad-records");
            byte[] vidindex = File.ReadAllBytes(Path.Combine(card, "vidindex"));
            vidindex[3 * 32 + 30] ^= 0xFF;
            // A zero length with its checksum mended still counts as an empty slot.
            for (int i = 12; i < 16; i++)
            {
                vidindex[5 * 32 + 30] ^= vidindex[5 * 32 + i];
                vidindex[5 * 32 + i] = 0;
            }
            File.WriteAllBytes(Path.Combine(card, "vidindex"), vidindex);
            TestCard.CloseAll();
            TestCard.PointAt(card);
            TFVideoFiles files = new TFVideoFiles();

            List<stGxxbfs_Index_record> day = files.GetVideoNames(TestCard.ClipStart.Year, TestCard.ClipStart.Month, 1);
            Assert.Equal(18, day.Count);
            Assert.DoesNotContain(day, r => r.dttag == TestCard.ClipStart.AddSeconds(3) || r.dttag == TestCard.ClipStart.AddSeconds(5));
            // Sorted by stream offset, which is time order on this card.
            Assert.Equal(day.OrderBy(r => r.dttag), day);
            // The card's status byte 0x55 is 01 0 1 0101: status, data type, I-frame flag, channel.
            Assert.Equal(new[] { 1, 0, 1, 5 }, new[] { day[0].u2Status, day[0].u1DataType, day[0].u1IFramFlag, day[0].u4Channel }.Select(b => (int)b));
            Assert.Equal(3, GlobalVar.picRecordList.Count);
        }

        [Fact]
        public void AnIndexShorterThanTheRootFileSaysSoAndReadsNothing()
        {
            string card = CopyOfCard("short-index");
            byte[] vidindex = File.ReadAllBytes(Path.Combine(card, "vidindex"));
            File.WriteAllBytes(Path.Combine(card, "vidindex"), vidindex.Take(4096).ToArray());
            TestCard.CloseAll();
            TestCard.PointAt(card);
            string caption = null;
            TestCard.Answer(dialog => { caption = dialog.Text; TestCard.Press(dialog, "OK"); });
            new TFVideoFiles();
            Assert.Equal("Error", caption);
            Assert.Empty(GlobalVar.vidRecordList);
            TestCard.CloseAll();
        }

        [Fact]
        public void ARecordCutAtTheEndOfAReadIsParsedWithTheNextOne()
        {
            byte[] video = File.ReadAllBytes(Path.Combine(TestCard.Default, "d000000"));
            VideoDecode decode = new VideoDecode();
            List<VideoFrame> whole = new List<VideoFrame>();
            byte[] remainData;
            decode.ReadFrame_Convert(video, ref whole, out remainData);
            Assert.Null(remainData);

            // Cut inside the payload of the 20th video frame.
            int cut = Enumerable.Range(0, video.Length - 4).Where(i => video[i] == 'P' && video[i + 1] == 'T' && video[i + 2] == 'M' && video[i + 3] == 'F' && video[i + 5] != 0x41).ElementAt(19) + 100;
            List<VideoFrame> first = new List<VideoFrame>();
            decode.ReadFrame_Convert(video.Take(cut).ToArray(), ref first, out remainData);
            Assert.Equal(19, first.Count);
            List<VideoFrame> second = new List<VideoFrame>();
            byte[] audio = decode.ReadFrame_Convert(GlobalVar.BytesSplicer(remainData, video.Skip(cut).ToArray()), ref second, out remainData);
            Assert.Equal(whole.Select(f => f.frame), first.Concat(second).Select(f => f.frame));
            Assert.True(audio.Length > 10);
        }
    }
}
