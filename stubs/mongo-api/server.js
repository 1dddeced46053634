// Stand-in for the cloud sync REST API at https://mongosync.example that 002_ValdeTia's
// SOLMERENMongoAPI calls when mongo_api is true. Not the real service: it keeps what it is sent in
// memory, per company_id header, and answers the routes that SOLMERENMongoAPI uses. Documents arrive
// as MongoDB shell JSON (BsonExtensions.ToJson) and are answered with the same text.
// Usage: node server.js PORT   (binds 127.0.0.1; no dependencies)
'use strict';
const http = require('http');

const port = parseInt(process.argv[2] || '5080', 10);
const dbs = {}; // database -> collection -> [{ text, doc }]

// Reads MongoDB shell JSON: plain JSON plus ISODate(..), NumberLong(..), ObjectId(..), new Date(..) ...
function parseShellJson(text) {
  let i = 0;
  const ws = () => { while (i < text.length && /\s/.test(text[i])) i++; };
  const fail = () => { throw new Error('bad document text at ' + i); };
  function value() {
    ws();
    const c = text[i];
    if (c === '{') {
      i++; const o = {}; ws();
      if (text[i] === '}') { i++; return o; }
      for (;;) {
        ws(); const k = text[i] === '"' ? str() : ident(); ws();
        if (text[i++] !== ':') fail();
        o[k] = value(); ws();
        if (text[i] === ',') { i++; continue; }
        if (text[i++] !== '}') fail();
        return o;
      }
    }
    if (c === '[') {
      i++; const a = []; ws();
      if (text[i] === ']') { i++; return a; }
      for (;;) {
        a.push(value()); ws();
        if (text[i] === ',') { i++; continue; }
        if (text[i++] !== ']') fail();
        return a;
      }
    }
    if (c === '"' || c === "'") return str();
    if (/[-+0-9.]/.test(c) && !text.startsWith('-Infinity', i)) {
      const m = /^[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?/.exec(text.slice(i));
      if (!m) fail();
      i += m[0].length; return Number(m[0]);
    }
    if (text.startsWith('-Infinity', i)) { i += 9; return -Infinity; }
    let name = ident();
    if (name === 'new') { ws(); name = ident(); }
    const lits = { true: true, false: false, null: null, undefined: null, NaN: NaN, Infinity: Infinity };
    ws();
    if (text[i] !== '(') { if (name in lits) return lits[name]; return { $name: name }; }
    i++; const args = []; ws();
    while (text[i] !== ')') { args.push(value()); ws(); if (text[i] === ',') i++; ws(); if (i >= text.length) fail(); }
    i++;
    switch (name) {
      case 'ISODate': case 'Date': return args.length ? new Date(args[0]) : new Date();
      case 'NumberLong': case 'NumberInt': case 'NumberDecimal': return Number(args[0]);
      case 'ObjectId': return String(args[0]);
      default: return { $name: name, args };
    }
  }
  function str() {
    const q = text[i++]; let s = '';
    while (text[i] !== q) {
      if (i >= text.length) fail();
      if (text[i] === '\\') {
        const e = text[++i];
        if (e === 'u') { s += String.fromCharCode(parseInt(text.substr(i + 1, 4), 16)); i += 4; }
        else s += ({ n: '\n', r: '\r', t: '\t', b: '\b', f: '\f' })[e] || e;
        i++;
      } else s += text[i++];
    }
    i++; return s;
  }
  function ident() { const m = /^[$A-Za-z_][$\w]*/.exec(text.slice(i)); if (!m) fail(); i += m[0].length; return m[0]; }
  const v = value(); ws();
  if (i !== text.length || v === null || typeof v !== 'object' || Array.isArray(v) || v instanceof Date) fail();
  return v;
}

// Values at a dotted path; arrays along the way are walked, as a MongoDB filter does.
function valuesAt(doc, path) {
  let vals = [doc];
  for (const part of path.split('.')) {
    const next = [];
    for (const v of vals) {
      if (Array.isArray(v)) v.forEach((x) => { if (x && typeof x === 'object' && part in x) next.push(x[part]); });
      else if (v && typeof v === 'object' && part in v) next.push(v[part]);
    }
    vals = next;
  }
  return vals.flatMap((v) => (Array.isArray(v) ? [v, ...v] : [v]));
}

const idOf = (doc) => (doc.ID !== undefined ? doc.ID : doc._id);
const eqString = (doc, key, value) => valuesAt(doc, key).some((v) => v === value);
const collection = (db, name) => ((dbs[db] = dbs[db] || {})[name] = dbs[db][name] || []);
const answer = (res, code, body) => { res.writeHead(code, { 'Content-Type': 'application/json; charset=utf-8' }); res.end(body || ''); };
const list = (rows) => '[' + rows.map((r) => r.text).join(', ') + ']';

// A document kept once: a re-sent record with an ID already stored is not added twice.
function store(rows, text) {
  const doc = parseShellJson(text);
  const id = idOf(doc);
  if (id === undefined || !rows.some((r) => idOf(r.doc) === id)) rows.push({ text, doc });
}

function handle(req, body, res) {
  const url = new URL(req.url, 'http://127.0.0.1');
  const company = req.headers['company_id'];
  if (!company) return answer(res, 400, '"company_id header missing"');
  const seg = url.pathname.split('/').filter((s) => s !== '').map(decodeURIComponent);
  if (seg[0] !== 'api' || seg.length < 3) return answer(res, 404);
  const [, action] = seg;

  if (req.method === 'POST' && (action === 'Insert' || action === 'Sync') && seg.length === 3) {
    // The body is a JSON string literal holding the document's text.
    const text = JSON.parse(body);
    if (typeof text !== 'string') return answer(res, 400, '"expected the document as a JSON string"');
    store(collection(action === 'Sync' ? 'SYNC' : company, seg[2]), text);
    return answer(res, 200, 'true');
  }
  if (req.method === 'POST' && action === 'Update' && seg.length === 3) {
    // Replaces the first document whose ID is dataID; nothing is added when none matches.
    const { dataID, data } = JSON.parse(body);
    const rows = collection(company, seg[2]);
    const at = rows.findIndex((r) => r.doc.ID === dataID);
    if (at >= 0) rows[at] = { text: data, doc: parseShellJson(data) };
    return answer(res, 200, 'true');
  }
  if (req.method === 'DELETE' && action === 'Delete' && seg.length === 3) {
    const id = JSON.parse(body);
    const rows = collection(company, seg[2]);
    const at = rows.findIndex((r) => r.doc.ID === id);
    if (at >= 0) rows.splice(at, 1);
    return answer(res, 200, 'true');
  }
  if (req.method === 'POST' && action === 'Match') {
    if (seg[2] === 'range' && seg.length === 5) {
      // Both bounds inclusive; the sortable dates carry no zone and are read as UTC.
      const date = (k) => new Date(/^\d{4}-\d\d-\d\dT[\d:.]+$/.test(url.searchParams.get(k)) ? url.searchParams.get(k) + 'Z' : NaN);
      const from = date('from'), to = date('to');
      if (isNaN(from) || isNaN(to)) return answer(res, 400, '"from and to must be dates"');
      const dates = (r) => valuesAt(r.doc, seg[4]).filter((v) => v instanceof Date);
      return answer(res, 200, list(collection(company, seg[3]).filter((r) => dates(r).some((d) => d >= from) && dates(r).some((d) => d <= to))));
    }
    if (seg.length === 4) {
      const row = collection(company, seg[2]).find((r) => r.doc.ID === seg[3]);
      return row ? answer(res, 200, row.text) : answer(res, 404);
    }
    if (seg.length === 3) {
      const key = url.searchParams.get('key'), value = url.searchParams.get('value');
      if (!key || value === null) return answer(res, 400, '"key and value are required"');
      return answer(res, 200, list(collection(company, seg[2]).filter((r) => eqString(r.doc, key, value))));
    }
  }
  return answer(res, 404);
}

http.createServer((req, res) => {
  let body = '';
  req.setEncoding('utf8');
  req.on('data', (c) => { body += c; });
  req.on('end', () => {
    try { handle(req, body, res); } catch (e) { answer(res, 400, JSON.stringify(String(e.message))); }
  });
}).listen(port, '127.0.0.1', () => console.log('sync REST API stand-in listening on http://127.0.0.1:' + port));
