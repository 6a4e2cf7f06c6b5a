// Stand-in for the card game's servers: one player, a few friends and a small catalogue held in
// memory. Each request changes that state as the game would and answers in the shape that
// McaAction and ActionUtil read; an id it does not know gives a non-zero code and a message.
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Web;
using System.Xml.Linq;

namespace CardGameServer;

public record Reply(int Status, string ContentType, byte[] Body, string? Cookie = null);

public class Card(int id, int theme, string name, int price, int cost = 0, params int[] materials)
{
    public int Id = id, Theme = theme, Price = price, Cost = cost;
    public string Name = name;
    public int[] Materials = materials;
}

public class Stove
{
    public int Slot, CardId, Lock;
    public long Begin;
    public string Type = "normal";
    public string? Thief;
}

public class User(string id, string nick)
{
    public string Id = id, Nick = nick;
    public int Money = 1000, Exp = 500, Level = 5, GoldDust = 30, ColorStone = 3, Mana = 10, Remain = 3, Flops, Jlz = 100, Cmj = 2, Hmj = 1, Zmj;
    // Box 0 is the change box, box 1 the safe box: slot -> card id.
    public SortedDictionary<int, int>[] Boxes = { new(), new() };
    // Slots open now in each box; a box can open twice as many.
    public int[] BoxMax = { 10, 20 };
    public List<Stove> Stoves = new() { new Stove { Slot = 0 }, new Stove { Slot = 1 }, new Stove { Slot = 2 } };
    // Pavilion crucible id -> (card id, smelt seconds, begin).
    public Dictionary<int, (int Card, int Smelt, long Begin)> Puzi = new() { [1] = (0, 0, 0), [2] = (0, 0, 0) };
    public int[] Themes = Array.Empty<int>();
}

public class Game
{
    private static readonly byte[] __blankPng = Convert.FromBase64String("iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAIAAACQd1PeAAAADElEQVR4nGP4//8/AAX+Av4N70a4AAAAAElFTkSuQmCC");
    private static long Now => DateTimeOffset.UtcNow.ToUnixTimeSeconds();

    private readonly string __password;
    private string __verifyCode = "";
    private readonly User __player;
    private readonly Dictionary<string, User> __users = new();
    private readonly (int Id, string Name, int Stars, string Rewards, int Money, int Exp)[] __themes =
        { (5, "神秘花园", 3, "3|7", 100, 50), (6, "海底世界", 2, "7", 80, 40) };
    private readonly Card[] __cards =
    {
        new(101, 5, "玫瑰", 10), new(102, 5, "百合", 10), new(103, 5, "郁金香", 20, 600, 101, 102, 101), new(104, 5, "花园之心", 40, 3600, 103, 103, 102),
        new(201, 6, "海星", 10), new(202, 6, "海马", 10), new(203, 6, "珊瑚", 20, 300, 201, 202, 201),
    };
    private readonly int[] __market = { 103, 202 };
    // mission id, category, name, description, money, exp, count, price, type, mana
    private readonly object[][] __missions =
    {
        new object[] { 1, 1, "买卡", "购买卡片1张", 100, 10, 1, 0, 1, 0 },
        new object[] { 2, 1, "抽卡", "抽取卡片1张", 50, 5, 1, 0, 5, 0 },
        new object[] { 3, 2, "集卡", "完成套卡1套", 300, 30, 1, 0, 7, 2 },
    };
    // daily mission id -> (record, gift taken)
    private readonly Dictionary<int, (int Record, bool Gift)> __daily = new() { [1] = (0, false), [2] = (1, false) };
    // shared gifts: friend, type, money, timestamp, received
    private readonly List<(string Friend, int Type, int Money, string Timestamp, bool Received)> __gifts = new();

    public Game(string account, string password)
    {
        __password = password;
        __player = new User(account, "玩家") { Themes = new[] { 5, 6 } };
        __player.Boxes[0][0] = 101; __player.Boxes[0][1] = 102; __player.Boxes[0][3] = 201;
        __player.Boxes[1][0] = 101; __player.Boxes[1][1] = 202;
        __player.Stoves[1] = new Stove { Slot = 1, CardId = 103, Begin = Now - 700, Lock = 600 };
        User ming = new User("20001", "小明") { Themes = new[] { 5 } };
        ming.Boxes[0][0] = 102; ming.Boxes[0][1] = 203;
        ming.Stoves[0] = new Stove { Slot = 0, CardId = 104, Begin = Now, Lock = 3600 };
        User hong = new User("20002", "小红") { Themes = new[] { 5, 6 } };
        hong.Boxes[0][0] = 201;
        User gang = new User("20003", "小刚") { Themes = new[] { 6 } };
        gang.Boxes[0][0] = 104;
        foreach (User user in new[] { __player, ming, hong, gang }) __users[user.Id] = user;
        __gifts.Add(("20001", 1, 50, "1300000100", false));
        __gifts.Add(("20002", 1, 30, "1300000200", true));
    }

    public Reply Handle(Uri uri, string form)
    {
        Dictionary<string, string> p = new();
        foreach (string query in new[] { uri.Query.TrimStart('?'), form })
        {
            var values = HttpUtility.ParseQueryString(query);
            foreach (string? key in values.AllKeys) if (key != null) p[key] = values[key]!;
        }
        string path = uri.AbsolutePath;
        if (path.StartsWith("/qzone/"))
        {
            return __users.ContainsKey(path.Split('/')[2]) ? new Reply(200, "image/png", __blankPng) : Text(404, "text/plain", "unknown account");
        }
        switch (path)
        {
            case "/check": return Check(p["uin"]);
            case "/getimage": return new Reply(200, "image/png", __blankPng);
            case "/login": return Login(uri, p);
            case "/card/mk/props.xml":
                return Xml("props", null, null, new XElement("rune", A("id", 1), A("name", "幸运符"), A("price", 100), A("exp", "0.1")),
                    new XElement("rune", A("id", 2), A("name", "经验符"), A("price", 200), A("exp", "0.2")));
            case "/card/mk/card_info_v3.js": return Text(200, "application/x-javascript", CardInfoScript());
            case "/card/mk/mission.js":
                string missions = "var mission_list = [" + string.Join(",", __missions.Select(m => "[" + string.Join(",", m.Select(v => $"'{v}'")) + "]")) + "];\n";
                return new Reply(200, "application/x-javascript", Encoding.GetEncoding("GB2312").GetBytes(missions));
            case "/cgi-bin/card_market_npc_exchange_read":
                return Text(200, "application/x-javascript", "{\"list\":[[" + string.Join(",", __market.Select(id => $"{{\"id\":{id},\"tid\":{Find(id)!.Theme}}}")) + "]],\"time\":600}");
        }
        if (!path.StartsWith("/cgi-bin/card_")) return Text(404, "text/plain", "not found");
        string action = path["/cgi-bin/card_".Length..];
        User me = __player;
        User? other = p.TryGetValue("opuin", out string? o) ? Get(o) : p.TryGetValue("frnd", out string? f) ? Get(f) : me;
        if (p.TryGetValue("uin", out string? uin) && uin != me.Id || other == null) return Error(action, "unknown account");
        switch (action)
        {
            case "user_theme_list":
                int tid = Int(p, "tid");
                if (!__themes.Any(t => t.Id == tid)) return Error(action, "unknown theme");
                string ids = string.Concat(__users.Values.Where(u => u != me && u.Themes.Contains(tid)).Select(u => u.Id + "|"));
                return Xml("QQHome", 0, "ok", new XElement("node", A("uin", ids)));
            case "user_mainpage":
                if (p.ContainsKey("stoveinfo"))
                {
                    return Xml("QQHOME", 0, "ok", new XElement("rent_slot"), new XElement("refineguide"), StoveBox(other));
                }
                return Xml("QQHOME", 0, "ok", MainPage(other));
            case "user_list":
                return Xml("QQHome", 0, "ok", __users.Values.Select(u => new XElement("user", A("uin", u.Id), A("nick", u.Nick))));
            case "user_share_info":
                return Xml("QQHome", 0, "ok", __gifts.Select(g => new XElement("Node", A("frienduin", g.Friend), A("type", g.Type), A("gift", g.Received ? 1 : 0),
                    A("record", 1), A("data", 0), A("money", g.Money), A("timestamp", g.Timestamp))));
            case "user_share_get":
                int gift = __gifts.FindIndex(g => g.Friend == p["frienduin"] && g.Timestamp == p["timestamp"] && !g.Received);
                if (gift < 0) return Error(action, "no such gift");
                me.Money += __gifts[gift].Money;
                __gifts[gift] = __gifts[gift] with { Received = true };
                return Xml("QQHome", 0, "ok");
            case "user_refine_guide":
                Card guide = __cards.Where(c => c.Materials.Length > 0).MinBy(c => c.Materials.Count(m => !Holds(me, m)))!;
                return Xml("QQHome", 0, "ok", CardXml("card", guide.Id, 0, -1));
            case "mini_get":
                return Xml("QQHome", 0, "ok", __themes.Select(t => new XElement("Node", A("theme_id", t.Id), A("num", CompleteSets(me, t.Id)))));
            case "collection_add":
                var theme = __themes.FirstOrDefault(t => t.Id == Int(p, "theme"));
                if (theme.Id == 0 || CompleteSets(me, theme.Id) == 0) return Error(action, "the set is not complete");
                foreach (Card card in __cards.Where(c => c.Theme == theme.Id)) TakeAny(me, card.Id);
                Card reward = __cards.Where(c => c.Theme == theme.Id).MaxBy(c => c.Price)!;
                AddToBox(me, reward.Id);
                me.Money += theme.Money;
                me.Exp += theme.Exp;
                return Xml("QQHOME", 0, null, A("money", me.Money), A("score", me.Exp), A("lv", me.Level), A("sendcard", reward.Id));
            case "mission_daily_info":
                return Xml("QQHOME", 0, "ok", __daily.Select(d => new XElement("mission", A("mid", d.Key), A("type", __missions[d.Key - 1][8]), A("record", d.Value.Record), A("gift", d.Value.Gift ? 1 : 0))));
            case "mission_daily_get":
                int mid = Int(p, "mid");
                if (!__daily.TryGetValue(mid, out var daily)) return Error(action, "unknown mission");
                if (daily.Gift || daily.Record < (int)__missions[mid - 1][6]) return Error(action, "the mission is not finished");
                __daily[mid] = daily with { Gift = true };
                me.Money += (int)__missions[mid - 1][4];
                me.Exp += (int)__missions[mid - 1][5];
                return Xml("QQHome", 0, null, A("money", __missions[mid - 1][4]), A("exp", __missions[mid - 1][5]), A("lv", me.Level));
            case "market_npc_buy":
                Card? bought = Find(Int(p, "card_id"));
                if (bought == null || !__market.Contains(bought.Id)) return Error(action, "the card is not in the market");
                if (me.Money < bought.Price) return Error(action, "not enough money");
                int boughtSlot = AddToBox(me, bought.Id);
                if (boughtSlot < 0) return Error(action, "the change box is full");
                me.Money -= bought.Price;
                return Xml("QQHOME", 0, "ok", A("money", me.Money), CardXml("card", bought.Id, boughtSlot, 0));
            case "market_npc_sell":
                Card? sold = Find(Int(p, "cardid"));
                if (sold == null || !Take(me, 0, Int(p, "slot_no"), sold.Id)) return Error(action, "no such card in the change box");
                me.Money += sold.Price;
                return Xml("QQHOME", 0, "ok", A("money", me.Money));
            case "market_npc_exchange":
                Card? wanted = Find(Int(p, "destcard"));
                if (wanted == null || !__market.Contains(wanted.Id)) return Error(action, "the card is not in the market");
                var given = p["srcinfo"].Split('|', StringSplitOptions.RemoveEmptyEntries).Select(s => s.Split('_').Select(int.Parse).ToArray()).ToList();
                if (given.Any(g => !Holds(me, g[2], g[1], g[0])) || given.Sum(g => Find(g[0])!.Price) < wanted.Price) return Error(action, "the cards given are not enough");
                foreach (int[] g in given) Take(me, g[2], g[1], g[0]);
                AddToBox(me, wanted.Id);
                return Xml("QQHOME", 0, "ok");
            case "user_exchangecard":
                int[] src = p["src"].Split('_').Select(int.Parse).ToArray(), dst = p["dst"].Split('_').Select(int.Parse).ToArray();
                if (!Holds(me, src[2], src[1], src[0]) || !Holds(other, dst[2], dst[1], dst[0])) return Error(action, "no such card");
                me.Boxes[src[2]][src[1]] = dst[0];
                other.Boxes[dst[2]][dst[1]] = src[0];
                return Xml("QQHOME", 0, "ok");
            case "user_storage_exchange":
                // type 0 moves a card into the safe box, 1 into the change box.
                int to = Int(p, "type") == 0 ? 1 : 0, from = 1 - to;
                if (!me.Boxes[from].TryGetValue(Int(p, "src"), out int moved) || me.Boxes[to].ContainsKey(Int(p, "dest"))) return Error(action, "the slot is empty or taken");
                me.Boxes[from].Remove(Int(p, "src"));
                me.Boxes[to][Int(p, "dest")] = moved;
                return Xml("QQHOME", 0, "ok");
            case "user_random_get":
                if (me.Remain <= 0) return Error(action, "no draws left today");
                int drawSlot = p.ContainsKey("iSlotNo") ? Int(p, "iSlotNo") : FreeSlot(me, 0);
                if (drawSlot < 0 || me.Boxes[0].ContainsKey(drawSlot)) return Error(action, "the slot is taken");
                Card[] basic = __cards.Where(c => c.Materials.Length == 0).ToArray();
                Card drawn = basic[Random.Shared.Next(basic.Length)];
                me.Boxes[0][drawSlot] = drawn.Id;
                me.Remain--;
                return Xml("QQHome", 0, "ok", A("remain", me.Remain), CardXml("card", drawn.Id, drawSlot, 0));
            case "stove_refine":
            case "stove_steal":
                return Refine(action, me, action == "stove_refine" ? me : other, p);
            case "stove_refinedcard_get":
            case "stove_stealcard_get":
                Stove? stove = (action == "stove_refinedcard_get" ? me : other).Stoves.FirstOrDefault(s => s.Slot == Int(p, "slotid"));
                if (stove == null || stove.CardId == 0 || (action == "stove_stealcard_get") != (stove.Thief == me.Id)) return Error(action, "nothing to take out");
                if (stove.Begin + stove.Lock > Now) return Error(action, "the card is not ready");
                int refinedSlot = AddToBox(me, stove.CardId);
                if (refinedSlot < 0) return Error(action, "the change box is full");
                XElement refined = CardXml("card", stove.CardId, refinedSlot, 0);
                stove.CardId = 0; stove.Thief = null; stove.Type = "normal";
                return Xml("QQHOME", 0, "ok", refined, new XElement("bj_card", A("id", 0)));
            case "user_zcg":
                return Pavilion(me, p);
            case "pai_open":
                if (me.Flops >= 20) return Json(new { code = 1, desc = "no flops left today" });
                me.Flops++;
                (int type, int amount) prize = new[] { (44, 100 * Random.Shared.Next(1, 6)), (46, 1), (47, 5), (8, 1) }[Random.Shared.Next(4)];
                if (prize.type == 44) me.Money += prize.amount;
                if (prize.type == 46) me.ColorStone += prize.amount;
                if (prize.type == 47) me.GoldDust += prize.amount;
                return Json(new { code = 0, desc = "", day_get_fp = me.Flops, pack_str = $"{prize.type}_1_{prize.amount}" });
        }
        return Text(404, "text/plain", "not found");
    }

    private Reply Check(string uin)
    {
        if (uin != __player.Id) return Text(200, "application/x-javascript", "ptui_checkVC('1','cap1','')");
        __verifyCode = new string(Enumerable.Range(0, 4).Select(_ => (char)('A' + Random.Shared.Next(26))).ToArray());
        return Text(200, "application/x-javascript", $"ptui_checkVC('0','{__verifyCode}','')");
    }

    private Reply Login(Uri uri, Dictionary<string, string> p)
    {
        if (p["u"] != __player.Id || p["p"] != Encrypt(__player.Id, __password, p["verifycode"]) || p["verifycode"].ToUpper() != __verifyCode)
        {
            return Text(200, "application/x-javascript", "ptuiCB('3','0','','0','wrong account password or verify code','')");
        }
        // The session key is set for the parent domain of the login host, where GetGtk reads it.
        string domain = "." + string.Join(".", uri.Host.Split('.').TakeLast(2));
        string skey = "@" + Convert.ToHexString(RandomNumberGenerator.GetBytes(5));
        return new Reply(200, "application/x-javascript", Encoding.UTF8.GetBytes($"ptuiCB('0','0','','0','login ok','{__player.Nick}')"), $"skey={skey}; Domain={domain}; Path=/");
    }

    /// <summary>MD5 of the password, then of that digest and the account number as 8 bytes, then of
    /// that hex text and the verify code.</summary>
    private static string Encrypt(string account, string password, string verifyCode)
    {
        byte[] first = MD5.HashData(Encoding.Latin1.GetBytes(password));
        byte[] second = MD5.HashData(first.Concat(Convert.FromHexString(long.Parse(account).ToString("x16"))).ToArray());
        return Convert.ToHexString(MD5.HashData(Encoding.Latin1.GetBytes(Convert.ToHexString(second) + verifyCode.ToUpper())));
    }

    private string CardInfoScript()
    {
        StringBuilder js = new StringBuilder("var theme_card_list = [\n");
        foreach (var t in __themes)
        {
            js.Append($"[{t.Id},'{t.Name}',{t.Stars},1300000000,10,1,{t.Money},{t.Exp},'#336699','{t.Rewards}','{t.Name}',[{string.Join(",", __cards.Where(c => c.Theme == t.Id).Select(c => c.Id))}],2,5,1300000000,0],\n");
        }
        js.Append("];\n//\nvar card_list = [\n");
        foreach (Card c in __cards) js.Append($"[{c.Id},{c.Theme},'{c.Name}',{c.Price},1,10,1,1,1300000000,0,{c.Price / 10}],\n");
        js.Append("];\n//\nvar theme_compose_list = [\n");
        foreach (Card c in __cards.Where(c => c.Materials.Length > 0)) js.Append($"[{c.Theme},1,{c.Id},{string.Join(",", c.Materials)},{c.Cost}],\n");
        js.Append("];\n//\nvar gift_list = [\n[3,1,'p3','金币礼包'],\n[7,2,'p7','经验礼包'],\n];\n");
        return js.ToString();
    }

    private XElement[] MainPage(User u)
    {
        string exch = string.Join(",", __themes.Where(t => CompleteSets(u, t.Id) == 0 && __cards.Any(c => c.Theme == t.Id && Holds(u, c.Id))).Select(t => t.Id));
        return new[]
        {
            new XElement("user", A("nick", u.Nick), A("sex", 1), A("money", u.Money), A("regti", 1300000000), A("lastloginti", Now), A("lastrandti", Now), A("lv", u.Level),
                A("redvip", 0), A("mana", u.Mana), A("redlv", 0), A("yearvip", 0), A("elfname", "小精灵"), A("exp", u.Exp), A("randchance", u.Remain)),
            new XElement("new_data", A("gold_fen", u.GoldDust), A("color_stone", u.ColorStone), A("day_get_fp", u.Flops)),
            new XElement("zcg", A("jlz", u.Jlz), A("cmj", u.Cmj), A("hmj", u.Hmj), A("zmj", u.Zmj)),
            new XElement("elf", A("hungertime", Now + 3600), A("lv", 2), A("hunger", 0)),
            new XElement("changebox", A("cur", u.BoxMax[0]), A("max", 2 * u.BoxMax[0]), A("exch", exch), A("vipnum", 0),
                u.Boxes[0].Select(c => new XElement("card", A("slot", c.Key), A("status", 0), A("unlock", 0), A("id", c.Value), A("type", 1)))),
            new XElement("storebox", A("cur", u.BoxMax[1]), A("max", 2 * u.BoxMax[1]), A("nor", u.Boxes[1].Count),
                u.Boxes[1].Select(c => new XElement("card", A("slot", c.Key), A("status", 0), A("id", c.Value), A("type", 1)))),
            new XElement("info", new XElement("runeback", A("id", 1), A("expire", 0))),
            StoveBox(u),
        };
    }

    private XElement StoveBox(User u)
    {
        // opuin2 names the friend whose stove holds this user's stolen refine, or 0.
        string opuin2 = __users.Values.FirstOrDefault(f => f.Stoves.Any(s => s.Thief == u.Id))?.Id ?? "0";
        return new XElement("stovebox", u.Stoves.Select(s => new XElement("slot", A("slot", s.Slot), A("stove", 1), A("slottype", s.Type), A("locktime", s.Lock),
            A("uin", s.Thief ?? u.Id), A("btime", s.Begin), A("id", s.CardId), A("type", 1), A("flag", 0), A("opuin2", opuin2))));
    }

    private Reply Refine(string action, User me, User owner, Dictionary<string, string> p)
    {
        Card? target = Find(Int(p, "targetid"));
        if (target == null || target.Materials.Length == 0) return Error(action, "the card cannot be refined");
        List<(int Slot, int Box)> slots = new();
        for (int i = 1; p.ContainsKey("slot" + i); i++) slots.Add((Int(p, "slot" + i), Int(p, "slottype" + i)));
        List<int> materials = slots.Select(s => me.Boxes[s.Box].GetValueOrDefault(s.Slot)).Order().ToList();
        if (!materials.SequenceEqual(target.Materials.Order())) return Error(action, "the materials do not match");
        Stove? stove = owner.Stoves.FirstOrDefault(s => s.CardId == 0);
        if (stove == null) return Error(action, "no free stove");
        foreach (var s in slots) me.Boxes[s.Box].Remove(s.Slot);
        stove.CardId = target.Id; stove.Begin = Now; stove.Lock = target.Cost;
        if (owner != me) { stove.Thief = me.Id; stove.Type = "steal"; }
        return Xml("QQHOME", 0, "ok", new XElement("card", A("slotid", stove.Slot), A("stoveid", 1), A("btime", stove.Begin), A("times", stove.Lock),
            A("id", target.Id), A("type", 1), A("flag", 0), A("bElfFast", 0)));
    }

    private Reply Pavilion(User me, Dictionary<string, string> p)
    {
        switch (Int(p, "act"))
        {
            case 1:
                return Json(new { code = 0, desc = "", jf = me.GoldDust, jlz = me.Jlz, hmj = me.Hmj, cmj = me.Cmj, zmj = me.Zmj,
                    puzi = me.Puzi.Select(z => new { id = z.Key, card_id = z.Value.Card, smelt_time = z.Value.Smelt, begin = z.Value.Begin.ToString() }) });
            case 2:
                int puzi = Int(p, "puzi_id"), cardId = Int(p, "card_id"), slot = Int(p, "slot_id");
                if (!me.Puzi.TryGetValue(puzi, out var crucible) || crucible.Card != 0) return Json(new { code = 2, desc = "the crucible is taken" });
                if (!Take(me, 0, slot, cardId)) return Json(new { code = 3, desc = "no such card in the change box" });
                me.Puzi[puzi] = (cardId, Find(cardId)!.Price * 180, Now);
                return Json(new { code = 0, desc = "" });
            case 5:
                if (!me.Puzi.TryGetValue(Int(p, "puzi_id"), out var harvest) || harvest.Card == 0) return Json(new { code = 4, desc = "the crucible is empty" });
                int price = Find(harvest.Card)!.Price;
                me.Puzi[Int(p, "puzi_id")] = (0, 0, 0);
                me.Exp += price; me.Cmj += 1; me.Hmj += price / 20; me.Jlz += price / 2;
                return Json(new { code = 0, desc = "", add_jy = price, add_cmj = 1, add_hmj = price / 20, add_zmj = 0, add_jl = price / 2 });
        }
        return Json(new { code = 1, desc = "unknown action" });
    }

    private User? Get(string id) => __users.GetValueOrDefault(id);
    private Card? Find(int id) => __cards.FirstOrDefault(c => c.Id == id);
    private static int Int(Dictionary<string, string> p, string key) => p.TryGetValue(key, out string? v) && int.TryParse(v, out int i) ? i : -1;
    private static bool Holds(User u, int id) => u.Boxes.Any(b => b.ContainsValue(id));
    private static bool Holds(User u, int box, int slot, int id) => box is 0 or 1 && u.Boxes[box].TryGetValue(slot, out int held) && held == id;
    private static bool Take(User u, int box, int slot, int id) => Holds(u, box, slot, id) && u.Boxes[box].Remove(slot);
    private static void TakeAny(User u, int id)
    {
        SortedDictionary<int, int> box = u.Boxes.First(b => b.ContainsValue(id));
        box.Remove(box.First(c => c.Value == id).Key);
    }
    private static int FreeSlot(User u, int box) => Enumerable.Range(0, u.BoxMax[box]).Where(s => !u.Boxes[box].ContainsKey(s)).DefaultIfEmpty(-1).First();
    private static int AddToBox(User u, int id)
    {
        int slot = FreeSlot(u, 0);
        if (slot >= 0) u.Boxes[0][slot] = id;
        return slot;
    }
    private int CompleteSets(User u, int themeId)
    {
        List<int> held = u.Boxes.SelectMany(b => b.Values).ToList();
        return __cards.Where(c => c.Theme == themeId).Min(c => held.Count(h => h == c.Id));
    }

    private XElement CardXml(string name, int id, int slot, int location)
        => new XElement(name, A("id", id), A("slot", slot), A("location", location), A("type", 1), A("status", 0), A("unlock", 0), A("theme_id", Find(id)!.Theme));
    private static XAttribute A(string name, object value) => new XAttribute(name, value);
    private static Reply Text(int status, string contentType, string text) => new Reply(status, contentType, Encoding.UTF8.GetBytes(text));
    private static Reply Json(object value) => Text(200, "application/x-javascript", JsonSerializer.Serialize(value));
    private static Reply Xml(string root, int? code, string? message, params object[] content)
    {
        XElement element = new XElement(root, code == null ? null : A("code", code), message == null ? null : A("message", message), content);
        return Text(200, "text/xml", element.ToString(SaveOptions.DisableFormatting));
    }
    // A failure comes in the reply form and root name that the call reads.
    private static Reply Error(string action, string message)
        => action is "user_zcg" or "pai_open" ? Json(new { code = 1, desc = message }) : Xml(action.StartsWith("user_theme") || action.StartsWith("user_share") || action is "user_list" or "user_refine_guide" or "mini_get" or "mission_daily_get" or "user_random_get" ? "QQHome" : "QQHOME", 1, message);
}
