-- Stands in for the host database's data (for the start command): two warehouses, five e-prescription
-- bills of this month (never in the future), one with its VAT receipt recorded, one refunded.

INSERT INTO list_of_warehouses VALUES
  (1, 'Төв салбар', 'Эмийн сан 1'),
  (2, 'Баянзүрх салбар', 'Эмийн сан 2');

INSERT INTO ejor_bill (num, bill_id, w_id, org_name, converted_date, customer_name, customer_register,
                       phone, description, pa_name)
SELECT v.num, v.bill_id, v.w_id, 'Эрүүл Мэнд ХХК',
       greatest(date_trunc('month', localtimestamp), localtimestamp - v.ago::interval),
       v.cust, v.reg, v.phone, v.descr, 'Цахим жорын борлуулалт'
FROM (VALUES
  ('EJ0001', 'P-2024-10001', 1, '10 days', 'Батболд Ганбаатар', 'УБ89010112', '99112233', 'Энгийн жор'),
  ('EJ0002', 'P-2024-10002', 1, '5 days',  'Сарантуяа Дорж',    'ЧД92030415', '88114455', 'Хөнгөлөлттэй жор'),
  ('EJ0003', 'P-2024-10003', 2, '7 days',  'Энхжаргал Бат',     'БЗ85070709', '95116677', 'Энгийн жор'),
  ('EJ0004', 'P-2024-10004', 2, '2 days',  'Түмэнбаяр Очир',    'СБ78121203', '99018899', 'Хөнгөлөлттэй жор'),
  ('EJ0005', 'P-2024-10005', 1, '1 hour',  'Номин Эрдэнэ',      'ХУ01250506', '86001122', 'Энгийн жор')
) v (num, bill_id, w_id, ago, cust, reg, phone, descr);

INSERT INTO ejor_bill_line (num, row_no, product_name, quantity, price, amount) VALUES
  ('EJ0001', 1, 'Парацетамол 500мг', 2, 1500, 3000),
  ('EJ0001', 2, 'Амоксициллин 250мг', 1, 6800, 6800),
  ('EJ0002', 1, 'Ибупрофен 200мг', 3, 2200, 6600),
  ('EJ0002', 2, 'Парацетамол 500мг', 1, 1500, 1500),
  ('EJ0002', 3, 'Лоратадин 10мг', 1, 3900, 3900),
  ('EJ0003', 1, 'Метформин 500мг', 2, 4500, 9000),
  ('EJ0004', 1, 'Амлодипин 5мг', 1, 5200, 5200),
  ('EJ0004', 2, 'Парацетамол 500мг', 2, 1500, 3000),
  ('EJ0005', 1, 'Омепразол 20мг', 1, 4100, 4100);

UPDATE ejor_bill SET vat_bill_id = '000012345678901234567890123456789', vat_date = converted_date,
       vat_lottery = 'AB 12345678', vat_amount = 890.91
WHERE num = 'EJ0001';

SELECT * FROM eJor_refund('EJ0002', 1);
