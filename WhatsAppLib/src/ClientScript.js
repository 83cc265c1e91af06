/*
 * The client module Browser.InjectModuleRaid puts into the WhatsApp Web page: window.client with
 * the calls WhatsappWrapper makes. It works on the page's store (window.Store): its state holds the
 * contacts, groups, registered and business numbers and the incoming messages; Store.send sends a
 * message, Store.flag marks an incoming message, Store.deleteChat deletes a chat. Lists go back as
 * JSON text, which WhatsappWrapper parses. Auto-reply rules live in the module and answer incoming
 * messages that match; injecting the module again keeps the rules it had.
 */
(function () {
  var previous = window.client || {};
  var rules = previous._rules || [];
  var handled = previous._handled || {};
  if (previous._timer) clearInterval(previous._timer);

  var digits = function (id) { return String(id || "").split("@")[0].replace(/\D/g, ""); };
  var state = function () { return window.Store.state; };
  var registered = function (id) { return state().registered.map(digits).indexOf(digits(id)) >= 0; };
  var mimeTypes = {
    png: "image/png", jpg: "image/jpeg", jpeg: "image/jpeg", gif: "image/gif", webp: "image/webp", bmp: "image/bmp",
    mp4: "video/mp4", mov: "video/quicktime", "3gpp": "video/3gpp", mp3: "audio/mpeg", ogg: "audio/ogg",
    pdf: "application/pdf", txt: "text/plain", csv: "text/csv", zip: "application/zip",
    doc: "application/msword", docx: "application/vnd.openxmlformats-officedocument.wordprocessingml.document",
    xls: "application/vnd.ms-excel", xlsx: "application/vnd.openxmlformats-officedocument.spreadsheetml.sheet"
  };

  function group(name) {
    return state().groups.filter(function (g) { return g.name === name; })[0];
  }

  // A chat id is a number with @c.us, or a group's id with @g.us.
  function target(chatId) {
    var id = String(chatId);
    if (/@g\.us$/.test(id)) {
      var g = state().groups.filter(function (x) { return x.id === id || x.name + "@g.us" === id; })[0];
      if (!g) throw new Error("Group not found: " + id);
      return id;
    }
    if (!registered(id)) throw new Error("Chat not found: " + id);
    return digits(id);
  }

  // With an attachment and no caption the text goes first as its own message.
  function send(chatId, text, options) {
    var to = target(chatId);
    var opts = typeof options === "string" ? JSON.parse(options || "{}") : (options || {});
    var a = opts.attachment;
    if (!a) return window.Store.send({ kind: "message", to: to, text: text });
    var file = { kind: "message", to: to, file: a.filename, mimetype: a.mimetype, size: Math.floor(String(a.data || "").length * 3 / 4), text: opts.caption || "" };
    if (!opts.caption && text) return window.Store.send({ kind: "message", to: to, text: text }).then(function () { return window.Store.send(file); });
    return window.Store.send(file);
  }

  function matches(rule, text) {
    var t = String(text || "").trim().toLowerCase(), k = String(rule.keyword || "").trim().toLowerCase();
    switch (rule.mode) {
      case "equal": return t === k;
      case "like": return new RegExp("^" + k.replace(/[.+?^${}()|[\]\\]/g, "\\$&").replace(/[*%]/g, ".*") + "$").test(t);
      case "startWith": return t.indexOf(k) === 0;
      case "endWith": return t.length >= k.length && t.lastIndexOf(k) === t.length - k.length;
      case "contains": return t.indexOf(k) >= 0;
      default: return false;
    }
  }

  // Answers each incoming message once, with the first rule that matches it.
  function autoReply() {
    state().incoming.forEach(function (m) {
      if (m.answered || handled[m.id]) return;
      var rule = rules.filter(function (r) { return matches(r, m.text); })[0];
      if (!rule) return;
      handled[m.id] = true;
      send(digits(m.from) + "@c.us", rule.text, rule.options).then(function () { window.Store.flag(m.id, "answered"); });
    });
  }

  window.client = {
    _rules: rules,
    _handled: handled,
    _timer: setInterval(autoReply, 1000),
    getMimeType: function (extension) { return mimeTypes[String(extension).toLowerCase()] || "application/octet-stream"; },
    isUserRegistered: function (id) { return Promise.resolve(registered(id)); },
    getBulkUserInfo: function (ids) {
      return Promise.resolve(JSON.stringify(Array.prototype.map.call(ids, function (id) {
        return { isValid: registered(id), isBusinessAccount: state().business.map(digits).indexOf(digits(id)) >= 0 };
      })));
    },
    sendMessage: function (chatId, text, options, quotedMessageId) {
      return send(chatId, text, options).then(function (sent) { return sent.id; });
    },
    getMessageStatus: function (id) {
      var sent = state().sent.filter(function (m) { return m.id === id; })[0];
      return String(sent ? (sent.ack === undefined ? 1 : sent.ack) : -1);
    },
    deleteChat: function (id) { return window.Store.deleteChat(digits(id)); },
    getGroupByName: function (name) {
      var g = group(name);
      return Promise.resolve(g ? { name: g.name, id: { _serialized: g.id || g.name + "@g.us" } } : null);
    },
    getGroupNames: function () { return JSON.stringify(state().groups.map(function (g) { return g.name; })); },
    getGroupParticipants: function (name) {
      var g = group(name);
      return JSON.stringify(g ? g.participants.map(function (p) { return digits(p) + "@c.us"; }) : []);
    },
    getContacts: function () {
      return JSON.stringify(state().contacts.map(function (c) { return { name: c.name, mobile: digits(c.mobile) }; }));
    },
    getAllLastMessages: function () {
      var last = {};
      state().incoming.forEach(function (m) { last[digits(m.from)] = m; });
      return JSON.stringify(Object.keys(last).map(function (k) { return { date: last[k].time || "", sender: k, message: last[k].text }; }));
    },
    // The incoming messages not reported before, each once; "" when there are none.
    getAllCustomerReplies: function () {
      var fresh = state().incoming.filter(function (m) { return !m.reported && !handled["r" + m.id]; });
      if (!fresh.length) return "";
      fresh.forEach(function (m) { handled["r" + m.id] = true; window.Store.flag(m.id, "reported"); });
      return JSON.stringify(fresh.map(function (m) { return { customerPhone: digits(m.from), reply: m.text }; }));
    },
    // The reply text comes escaped as in a JSON string; options hold an optional attachment.
    addAutoreply: function (trigger, text, options) {
      var t = JSON.parse(trigger);
      var reply = { mode: t.mode, keyword: t.keyword, text: JSON.parse('"' + text + '"'), options: options };
      rules = rules.filter(function (r) { return !(r.mode === reply.mode && r.keyword === reply.keyword); });
      rules.push(reply);
      window.client._rules = rules;
      return true;
    },
    removeAutoreply: function (trigger) {
      var t = JSON.parse(trigger);
      var before = rules.length;
      rules = rules.filter(function (r) { return !(r.mode === t.mode && r.keyword === t.keyword); });
      window.client._rules = rules;
      return rules.length < before;
    }
  };
})();
